/*
 * Extends ResponeBase with a Friends list of SimpleRole entries only.
 */
namespace Game.Respone
{
    using System.Collections.Generic;
	
    public class FriendGetInfoRespone : ResponeBase
    {
        public System.Collections.Generic.List<Game.Model.SimpleRole> Friends;
    }
}
