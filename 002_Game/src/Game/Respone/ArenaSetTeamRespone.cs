/*
 * ResponeBase subclass for ArenaSetTeam that declares no extra fields.
 */
namespace Game.Respone
{
    public class ArenaSetTeamRespone : ResponeBase
    {
    }
}
