/*
 * Extends ResponeBase with one SimpleRole field named FriendItem.
 */
namespace Game.Respone
{
    public class FriendSearchByIdRespone : ResponeBase
    {
        public Game.Model.SimpleRole FriendItem;
    }
}
