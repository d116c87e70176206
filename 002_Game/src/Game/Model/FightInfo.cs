namespace Game.Model
{
    /// <summary>
    /// 英雄种族  兵 马 炮 王 车 士 相 弓 刺
    /// </summary>
    public enum Character
    {
        兵 = 0,
        马 = 1,
        炮 = 2,
        王 = 3,
        车 = 4,
        士 = 5,
        相 = 6,
        弓 = 7,
        刺 = 8
    }

    /// <summary>
    /// Values 0 to 3 match Race; at 4 this has God where Race has Neutral.
    /// </summary>
    public enum FightRace
    {
        Hum = 0,
        UnDead,
        Night,
        Demon,
        God,
        Dragon
    }
}
