namespace HotFix_Project.Fight
{
    /// <summary>
    /// 本场战斗至终移动的结果
    /// </summary>
    public enum EndMoveInfo
    {
        /// <summary>
        /// 结果为空
        /// </summary>
        Empty = 0,

        /// <summary>
        /// 敌方君主阵亡
        /// </summary>
        EnemyKingSeat = 1,

        /// <summary>
        /// 我方君主阵亡
        /// </summary>
        MyKingSeat = 2,
    }
}
