/*
 * Subclass of ResponeBase for AdventureBattleEnd with no members of its own.
 */
namespace Game.Respone
{
    public class AdventureBattleEndRespone : ResponeBase
    {
    }
}
