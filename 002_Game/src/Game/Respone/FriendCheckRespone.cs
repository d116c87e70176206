/*
 * Adds a single AnyUpdate flag to ResponeBase and nothing else.
 */
namespace Game.Respone
{
    public class FriendCheckRespone : ResponeBase
    {
        public bool AnyUpdate;
    }
}
