/*
 * Three recruit kinds, Forever, Temporary and Expired, numbered 0 to 2.
 */
namespace Game.Model
{
    /// <summary>
    /// 中立英雄类型
    /// </summary>
    public enum RecruitType
    {
        Forever = 0,
        Temporary = 1,
        Expired = 2,
    }
}
