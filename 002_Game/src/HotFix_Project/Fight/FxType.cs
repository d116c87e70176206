/*
 * Effect kinds 0 to 3; one member name is written in Chinese characters.
 */
namespace HotFix_Project.Fight
{
    public enum FxType
    {
        RecoverHp = 0,
        RecoverUnDeadHp = 1,
        FxDropDamage = 2,
        Fx_冲撞攻击 = 3
    }
}
