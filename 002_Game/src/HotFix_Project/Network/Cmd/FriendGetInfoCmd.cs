using Game.Enum;
using Game.Respone;
using HotFix_Project.Network.Req;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendGetInfoCmd : CmdBase<FriendGetInfoRequest, FriendGetInfoRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendGetInfo;
    }
}
