/// <summary>
/// Reward kinds.
/// </summary>
public  enum ItemType//奖励类型
{
    Scroll,//卷轴
    Materia,//魔法石
    Prop//道具
}
