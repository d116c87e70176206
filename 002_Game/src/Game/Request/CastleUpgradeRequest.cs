/*
 * Role request naming the castle to upgrade by its id.
 */
namespace Game.Request
{ 
	public class CastleUpgradeRequest : RoleRequestBase
	{
		public string CastleId;
	}
}
