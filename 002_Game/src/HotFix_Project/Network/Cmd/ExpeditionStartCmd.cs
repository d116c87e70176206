/*
 * Declares a CmdBase command pairing the expedition start request and response under
 * RequestCode.ExpeditionStart.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class ExpeditionStartCmd : CmdBase<ExpeditionStartRequest, ExpeditionStartRespone> 
    {
        protected override RequestCode Code => RequestCode.ExpeditionStart;
        
    }
}
