/*
 * Role request carrying an int FriendStateNum along with the role id.
 */
namespace Game.Request
{ 
	public class FriendCheckRequest : RoleRequestBase
	{
		public int FriendStateNum;
	}
}
