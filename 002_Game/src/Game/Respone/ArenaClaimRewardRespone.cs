/*
 * Subclass of ResponeBase for ArenaClaimReward with no members of its own.
 */
namespace Game.Respone
{
    public class ArenaClaimRewardRespone : ResponeBase
    {
    }
}
