/*
 * Role request naming the arena opponent by Guid for a battle start.
 */
namespace Game.Request
{ 
    public class ArenaBattleStartRequest : RoleRequestBase
    {
	    public string TargetOpponentGuid;
	    
    }
}
