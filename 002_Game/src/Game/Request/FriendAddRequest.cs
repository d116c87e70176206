/*
 * Role request naming, by id, the user to add as a friend.
 */
namespace Game.Request
{ 
    public class FriendAddRequest : RoleRequestBase
    {
	    public string FriendId;
    }
}
