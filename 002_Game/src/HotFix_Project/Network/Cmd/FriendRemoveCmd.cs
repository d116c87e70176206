/*
 * Declares a CmdBase command pairing FriendRemoveRequest with FriendRemoveRespone under
 * RequestCode.FriendRemove.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendRemoveCmd : CmdBase<FriendRemoveRequest, FriendRemoveRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendRemove;
    }
}
