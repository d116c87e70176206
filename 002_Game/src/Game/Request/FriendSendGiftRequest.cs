/*
 * Role request carrying an int GiftType plus the Gift2Guid and FriendGuid strings.
 */
namespace Game.Request
{ 
	public class FriendSendGiftRequest : RoleRequestBase
	{
		public int GiftType;
		public string Gift2Guid;
		public string FriendGuid;
	}
}
