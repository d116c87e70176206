/*
 * Subclass of ResponeBase for FriendConfirm with no members of its own.
 */
namespace Game.Respone
{
    public class FriendConfirmRespone : ResponeBase
    {
    }
}
