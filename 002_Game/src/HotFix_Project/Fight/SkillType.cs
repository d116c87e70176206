/*
 * Six skill kinds declared on one line, numbered 0 to 5.
 */
namespace HotFix_Project.Fight
{
    /// <summary>
    /// 技能类型
    /// </summary>
    public enum SkillType
    {
        Normal = 0, SubDamage = 1, AddDamage = 2, Recover = 3, Debuff = 4, DaZhen = 5
    }
}
