/*
 * Declares a CmdBase command pairing the friend info request and response under
 * RequestCode.FriendGetInfo.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendGetInfoCmd : CmdBase<FriendGetInfoRequest, FriendGetInfoRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendGetInfo;
    }
}
