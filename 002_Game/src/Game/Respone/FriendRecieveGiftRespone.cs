/*
 * ResponeBase subclass for FriendRecieveGift that declares no extra fields.
 */
namespace Game.Respone
{
    public class FriendRecieveGiftRespone : ResponeBase
    {
    }
}
