/*
 * Role request naming the friend whose gift is received.
 */
namespace Game.Request
{ 
	public class FriendRecieveGiftRequest : RoleRequestBase
	{
		public string TargetFriendId;
	}
}
