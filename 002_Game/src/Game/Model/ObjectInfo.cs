// ReSharper disable once CheckNamespace
namespace Game.Model
{
    /// <summary>
    /// 玩家物品类型
    /// </summary>
    public enum ObjectItemType
    {
        /// <summary>
        /// 无物品,玩家发起的请求中用以规定方向为无
        /// </summary>
        None = 0,

        /// <summary>
        /// 符文
        /// </summary>
        Rune = 1,

        /// <summary>
        /// 装备
        /// </summary>
        Equip = 2,

        /// <summary>
        /// 英雄 
        /// </summary>
        Hero = 3,
    }

    /// <summary>
    /// 种族
    /// </summary>
    public enum Race
    {
        /// <summary>
        /// 人族
        /// </summary>
        Hum = 0,

        /// <summary>
        /// 亡灵
        /// </summary>
        UnDead,

        /// <summary>
        /// 夜族
        /// </summary>
        Night,

        /// <summary>
        /// 恶魔
        /// </summary>
        Demon,

        /// <summary>
        /// 中立
        /// </summary>
        Neutral
    }

    /// <summary>
    /// 英雄和装备品质
    /// </summary>
    public enum Rare
    {
        /// <summary>
        /// The order N, R, SR, SSR, ER, BR (0 to 5) matches StoneEquipN to StoneEquipBR in
        /// ValueItemType. Those sit at 2 to 7, each two above its rarity. N at 0 is also the
        /// default of an unset value.
        /// </summary>
        N = 0,

        /// <summary>
        /// 初级稀有度
        /// </summary>
        R ,

        /// <summary>
        /// 中级稀有度
        /// </summary>
        SR,

        /// <summary>
        /// 高级稀有度
        /// </summary>
        SSR,

        /// <summary>
        /// 试练塔专属
        /// </summary>
        ER,

        /// <summary>
        /// 众神给予
        /// </summary>
        BR,
    }
}
