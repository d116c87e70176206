/*
 * Role request searching by a numeric int id, not by a Guid string.
 */
namespace Game.Request
{ 
	public class FriendSearchByIdRequest : RoleRequestBase
	{
		public int SearchId;
	}
}
