/*
 * Role request naming a hero along with a bool SetBoss flag.
 */
namespace Game.Request
{ 
    public class HeroSetTeamLeaderRequest : RoleRequestBase
    {
	    public string HeroId;
	    public bool SetBoss;
	    
    }
}
