/*
 * Role request whose Count sets how many random users it asks for.
 */
namespace Game.Request
{ 
	public class FriendGetRandomUserListRequest : RoleRequestBase
	{
		public int Count;
	}
}
