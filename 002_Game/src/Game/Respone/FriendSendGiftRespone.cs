/*
 * Subclass of ResponeBase for FriendSendGift with no members of its own.
 */
namespace Game.Respone
{
    public class FriendSendGiftRespone : ResponeBase
    {
    }
}
