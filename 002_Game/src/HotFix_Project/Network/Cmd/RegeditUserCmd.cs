/*
 * Declares a CmdBase command pairing RegeditUserRequest with its response under
 * RequestCode.RegeditUser.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class RegeditUserCmd : CmdBase<RegeditUserRequest, RegeditUserRespone> 
    {
        protected override RequestCode Code => RequestCode.RegeditUser;
       
    }
}
