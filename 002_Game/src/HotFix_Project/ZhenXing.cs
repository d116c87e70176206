namespace HotFix_Project
{
    /// <summary>
    /// 阵型类型 目前是有几套固定阵型 后期可以考虑由玩家进行坐标调整
    /// </summary>
    public enum ZhenXing
    {
        /// <summary>
        /// 自定义阵型 is 3, after the three fixed formations at 0 to 2.
        /// </summary>
        平衡阵型 = 0,
        攻击阵型 = 1,
        防御阵型 = 2,
        自定义阵型 = 3,
    }
}
