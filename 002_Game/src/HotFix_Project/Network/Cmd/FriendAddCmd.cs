/*
 * Declares a CmdBase command pairing FriendAddRequest with FriendAddRespone under
 * RequestCode.FriendAdd.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendAddCmd : CmdBase<FriendAddRequest, FriendAddRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendAdd;
    }
}
