/*
 * Declares a CmdBase command pairing the send gift request and response under
 * RequestCode.FriendSendGift.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendSendGiftCmd : CmdBase<FriendSendGiftRequest, FriendSendGiftRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendSendGift;

        
    }
}
