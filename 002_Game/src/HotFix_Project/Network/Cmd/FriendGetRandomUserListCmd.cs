/*
 * Declares a CmdBase command pairing the random user list request and response under
 * RequestCode.FriendGetRandomUserList.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendGetRandomUserListCmd : CmdBase<FriendGetRandomUserListRequest, FriendGetRandomUserListRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendGetRandomUserList;

       
    }
}
