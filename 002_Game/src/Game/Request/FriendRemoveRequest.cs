/*
 * Role request naming the friend Guid to remove.
 */
namespace Game.Request
{ 
	public class FriendRemoveRequest : RoleRequestBase
	{
		public string RemoveFriendGuid;
	}
}
