/*
 * Role request ending the expedition tied to a castle id.
 */
namespace Game.Request
{ 
	public class ExpeditionEndRequest : RoleRequestBase
	{
		public string CastleId;
	}
}
