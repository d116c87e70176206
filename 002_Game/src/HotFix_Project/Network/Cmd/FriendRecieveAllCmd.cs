/*
 * Declares a CmdBase command pairing the receive-all request and response under
 * RequestCode.FriendRecieveAll.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendRecieveAllCmd : CmdBase<FriendRecieveAllRequest, FriendRecieveAllRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendRecieveAll;

        
    }
}
