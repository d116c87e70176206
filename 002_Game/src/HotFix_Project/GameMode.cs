namespace HotFix_Project
{
    /// <summary>
    /// 游戏模式
    /// </summary>
    public enum GameMode
    {
        /// <summary>
        /// Zero is Normal, the default for an unset field.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 竞技场
        /// </summary>
        Pvp = 1,

        /// <summary>
        /// 冒险
        /// </summary>
        Adventrue = 2
    }
}
