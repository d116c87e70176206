namespace HotFix_Project
{
    /// <summary>
    /// 领取状态
    /// </summary>
    public enum RewardState
    {
        /// <summary>
        /// 可领取
        /// </summary>
        CanGetted=0 ,

        /// <summary>
        /// 进行中
        /// </summary>
        Running,

        /// <summary>
        /// 已领取
        /// </summary>
        Getted,
    }
}
