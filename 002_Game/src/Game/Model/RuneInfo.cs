namespace Game.Model
{
    /// <summary>
    /// 符文类型
    /// </summary>
    public enum RuneType
    {
        /// <summary>
        /// Only the first member is numbered; the rest take 1 to 3 in order.
        /// </summary>
        圣痕=0,
        混沌,
        英灵,
        黑魂
    }

    /// <summary>
    /// 符文称号类型
    /// </summary>
    public enum RuneTitle
    {
        Title1 = 0, 
        Title2, 
        Title3, 
        Title4
    }
}
