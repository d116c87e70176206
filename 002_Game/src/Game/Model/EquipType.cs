/*
 * Equipment kinds: only the first member is set, so the rest count up to 9.
 */
namespace Game.Model
{
    /// <summary>
    /// 装备类型
    /// </summary>
    public enum EquipType
    {
        弓=0,
        剑,
        枪,
        爪,
        甲,
        盾,
        袍,
        杖,
        书,
        戒,
    }
}
