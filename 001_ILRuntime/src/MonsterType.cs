/// <summary>
/// Monster kinds, including treasure chests.
/// </summary>
public enum MonsterType
{
    Neutral,//中立怪物
    Enemy,//妖魔怪物
    LittleBoss,//负责怪
    Boss,//boss
    Treasure//宝箱
}
