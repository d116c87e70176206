/*
 * Declares a CmdBase command pairing the receive gift request and response under
 * RequestCode.FriendRecieveGift.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendRecieveGiftCmd : CmdBase<FriendRecieveGiftRequest, FriendRecieveGiftRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendRecieveGift;
    }
}
