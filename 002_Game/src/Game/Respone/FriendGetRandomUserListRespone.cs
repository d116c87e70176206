/*
 * Extends ResponeBase with a SimpleRoles list of SimpleRole entries only.
 */
namespace Game.Respone
{
    using System.Collections.Generic;
	
    public class FriendGetRandomUserListRespone : ResponeBase
    {
        public System.Collections.Generic.List<Game.Model.SimpleRole> SimpleRoles;
    }
}
