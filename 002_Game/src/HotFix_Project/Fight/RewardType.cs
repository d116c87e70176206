/*
 * Battle reward kinds numbered 0 to 11; equipment fragments start at the R grade, with no N
 * member.
 */
namespace HotFix_Project.Fight
{
    /// <summary>
    /// 战场奖励类型
    /// </summary>
    public enum RewardType
    {
        Coin = 0,
        Diamond = 1,
        Honor = 2,
        StoneRune = 3,
        StoneEquipR = 4,
        StoneEquipSr = 5,
        StoneEquipSsr = 6,
        StoneEquipEr = 7,
        StoneEquipBr = 8,
        Treasure = 9,
        Rune = 10,
        Equip = 11
    }
}
