/*
 * Subclass of ResponeBase for HeroUpgrade with no members of its own.
 */
namespace Game.Respone
{
    public class HeroUpgradeRespone : ResponeBase
    {
    }
}
