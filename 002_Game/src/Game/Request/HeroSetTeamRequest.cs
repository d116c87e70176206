/*
 * Role request moving a hero to a numeric target team id.
 */
namespace Game.Request
{ 
    public class HeroSetTeamRequest : RoleRequestBase
    {
	    public string HeroId;
	    public int TargetTeamId;
    }
}
