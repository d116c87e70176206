/*
 * Declares a CmdBase command pairing the friend confirm request and response under
 * RequestCode.FriendConfirm.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendConfirmCmd : CmdBase<FriendConfirmRequest, FriendConfirmRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendConfirm;

       
    }
}
