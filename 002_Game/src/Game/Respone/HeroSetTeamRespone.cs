/*
 * Subclass of ResponeBase for HeroSetTeam with no members of its own.
 */
namespace Game.Respone
{
    public class HeroSetTeamRespone : ResponeBase
    {
    }
}
