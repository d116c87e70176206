/*
 * Role request naming, by Guid, the battle whose advertisement finished.
 */
namespace Game.Request
{ 
    public class BattleAdvertisementFinishedRequest : RoleRequestBase
    {
	    public string BattleGuid;
	    
    }
}
