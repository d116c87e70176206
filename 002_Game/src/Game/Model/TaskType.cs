namespace Game.Model
{
    /// <summary>
    /// 任务类型
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// 游戏Login
        /// </summary>
        Login = 0,

        /// <summary>
        /// 英雄装备强化
        /// </summary>
        EquipLvup = 1,

        /// <summary>
        /// 英雄符文强化
        /// </summary>
        RuneLvup = 2,

        /// <summary>
        /// 英雄装备出售
        /// </summary>
        EquipSell = 3,

        /// <summary>
        /// 英雄符文出售
        /// </summary>
        RuneSell = 4,

        /// <summary>
        /// 英雄装备生产
        /// </summary>
        EquipMake = 5,

        /// <summary>
        /// 英雄符文生产
        /// </summary>
        RuneMake = 6,

        /// <summary>
        /// 完成故事关卡
        /// </summary>
        FinishStory = 7,

        /// <summary>
        /// 完成精英挑战
        /// </summary>
        FinishBoss = 8,

        /// <summary>
        /// 给予课程
        /// </summary>
        GiveRune = 9,

        /// <summary>
        /// 神秘商店购买
        /// </summary>
        MysticalStoreShopping=10,

        /// <summary>
        /// 打开免费宝箱
        /// </summary>
        OpenFreeTreasure = 11,

        /// <summary>
        /// 打开钻石宝箱
        /// </summary>
        OpenDiamondTreasure = 12,

        /// <summary>
        /// 招募英雄
        /// </summary>
        RecruitHero = 13,
    }
}
