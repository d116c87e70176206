// ReSharper disable once CheckNamespace

namespace Game.Model
{
    /// <summary>
    /// Cost is 0, so an unset value reads as Cost. ValueItemType below uses explicit values with
    /// gaps after ArenaCoin at 17: Treasure is 30, QueueTreasure 31 and Rmb 63. Its highest value
    /// is therefore far above its 21 members, and it cannot index an array sized by member count.
    /// </summary>
    public enum ValueDirection
    {
        /// <summary>
        /// 花费资源
        /// </summary>
        Cost = 0,

        /// <summary>
        /// 获得资源
        /// </summary>
        Gain = 1,
    }

    /// <summary>
    /// 价值物品类型
    /// </summary>
    public enum ValueItemType
    {
        /// <summary>
        /// 金币
        /// </summary>
        Coin = 0,

        /// <summary>
        /// 钻石
        /// </summary>
        Diamond = 1,

        /// <summary>
        /// 白银装备碎片
        /// </summary>
        StoneEquipN = 2,

        /// <summary>
        /// 初级装备碎片
        /// </summary>
        StoneEquipR = 3,

        /// <summary>
        /// 中级装备碎片
        /// </summary>
        StoneEquipSR = 4,

        /// <summary>
        /// 高级装备碎片
        /// </summary>
        StoneEquipSSR = 5,

        /// <summary>
        /// 试练塔装备碎片
        /// </summary>
        StoneEquipER = 6,

        /// <summary>
        /// 众神装备碎片
        /// </summary>
        StoneEquipBR = 7,

        /// <summary>
        /// 符文碎片
        /// </summary>
        StoneRune = 8,

        /// <summary>
        /// 食物
        /// </summary>
        Food = 9,

        /// <summary>
        /// 木头
        /// </summary>
        Wood = 10,

        /// <summary>
        /// 灵魂
        /// </summary>
        Soul = 11,

        /// <summary>
        /// 骨头
        /// </summary>
        Bone = 12,

        /// <summary>
        /// 荣誉
        /// </summary>
        Honor = 13,

        /// <summary>
        /// 体力
        /// </summary>
        Power = 14,

        /// <summary>
        /// 玩家经验
        /// </summary>
        RoleExp=15,

        /// <summary>
        /// 疲劳
        /// </summary>
        Fatigue=16,

        /// <summary>
        /// 竞技场积分
        /// </summary>
        ArenaCoin=17,

        /// <summary>
        /// 宝箱
        /// </summary>
        Treasure = 30,

        /// <summary>
        /// 队列宝箱
        /// </summary>
        QueueTreasure = 31,

        /// <summary>
        /// 人民币
        /// </summary>
        Rmb = 63
    }

    /// <summary>
    /// 胜利时宝箱类型
    /// </summary>
    public enum WinTreasureType
    {
        /// <summary>
        /// 完成
        /// </summary>
        Finish = 0,

        /// <summary>
        /// 满分
        /// </summary>
        Perfect,

        /// <summary>
        /// 多发宝箱
        /// </summary>
        DragonTreasure,

        /// <summary>
        /// 称号宝箱
        /// </summary>
        Title,

        /// <summary>
        /// 众神宝箱
        /// </summary>
        GodBless,

        /// <summary>
        /// 礼物宝箱
        /// </summary>
        GetTreasure,
    }
}
