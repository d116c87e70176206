/*
 * Only the inherited token and role id, with no paging fields, unlike GetRankRequest.
 */
namespace Game.Request
{ 
	public class ArenaGetRankRequest : RoleRequestBase
	{
		
	}
}
