/*
 * Declares a CmdBase command pairing the search-by-id request and response under
 * RequestCode.FriendSearchById.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendSearchByIdCmd : CmdBase<FriendSearchByIdRequest, FriendSearchByIdRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendSearchById;

    }
}
