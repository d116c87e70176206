/*
 * Role request naming the friend Guid to confirm.
 */
namespace Game.Request
{ 
	public class FriendConfirmRequest : RoleRequestBase
	{
		public string ConfirmFriendGuid;
	}
}
