using Game.Enum;
using Game.Respone;
using HotFix_Project.Network.Req;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendSearchByIdCmd : CmdBase<FriendSearchByIdRequest, FriendSearchByIdRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendSearchById;

    }
}
