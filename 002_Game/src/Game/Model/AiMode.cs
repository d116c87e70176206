namespace Game.Model
{
    /// <summary>
    /// AI模式
    /// </summary>
    public enum AiMode
    {
        /// <summary>
        /// Names are Chinese identifiers, so ToString and Enum.Parse use them as written.
        /// </summary>
        攻守均衡 = 0,
        完全进攻 = 1,
        完全防守 = 2
    }
}
