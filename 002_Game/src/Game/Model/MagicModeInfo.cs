namespace Game.Model
{
    /// <summary>
    /// 魔法目标
    /// </summary>
    public enum MagicTarget
    {
        /// <summary>
        /// Values are explicit and contiguous from 0 to 11. New targets go at 12 so that existing
        /// numbers keep their meaning.
        /// </summary>
        TeamEnemy=0,
        TeamPlayer=1,
        OneEnemy=2,
        OnePlayer=3,
        AllHeros=4,
        RandomPlayer1=5,
        RandomEnemy1=6,
        RandomPlayer2=7,
        RandomEnemy2=8,
        AllDemoAndUndead=9,
        AllHumAndNight=10,
        PlayerUndeadEnemyHum=11,
    }

    /// <summary>
    /// 魔法属性
    /// </summary>
    public enum MagicType
    {
        /// <summary>
        /// 火属性
        /// </summary>
        Fire=0,

        /// <summary>
        /// 冰属性
        /// </summary>
        Ice=1,

        /// <summary>
        /// 毒属性
        /// </summary>
        Poison=2,

        /// <summary>
        /// 暗属性
        /// </summary>
        Dark=3,

        /// <summary>
        /// 光属性
        /// </summary>
        Holy=4,

    }

}
