/*
 * Role request reporting an arena result as a bool against an opponent Guid.
 */
namespace Game.Request
{ 
    public class ArenaBattleEndRequest : RoleRequestBase
    {
	    public string TargetOpponentGuid;
	    public bool Result;
	    
    }
}
