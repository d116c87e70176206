/*
 * Role request carrying one FriendState value to query by.
 */
using Game.Model;

namespace Game.Request
{ 
    public class FriendGetInfoRequest : RoleRequestBase
    {
        public FriendState State;
    }
}
