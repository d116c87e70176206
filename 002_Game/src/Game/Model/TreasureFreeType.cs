namespace Game.Model
{
    /// <summary>
    /// 免费宝箱类型
    /// </summary>
    public enum TreasureFreeType
    {
        /// <summary>
        /// 暂时无用宝箱
        /// </summary>
        TreasureWood = 0,

        /// <summary>
        /// 白银宝箱
        /// </summary>
        TreasureSilver = 1,

        /// <summary>
        /// 黄金宝箱
        /// </summary>
        TreasureGold = 2,

        /// <summary>
        /// 应龙宝箱
        /// </summary>
        TreasureDragon = 3
    }
}
