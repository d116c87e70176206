/*
 * Subclass of ResponeBase for BattleEnd with no members of its own.
 */
namespace Game.Respone
{
    public class BattleEndRespone : ResponeBase
    {
    }
}
