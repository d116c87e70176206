/*
 * No fields of its own; it carries only the token and role id.
 */
namespace Game.Request
{
	public class FriendRecieveAllRequest : RoleRequestBase
	{
	}
}
