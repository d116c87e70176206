/*
 * Role request whose whole payload is one LeaderData object.
 */
using Game.Model;

namespace Game.Request
{ 
	public class AdventureUpdateRequest : RoleRequestBase
	{
		public LeaderData LeaderData;
	}
}
