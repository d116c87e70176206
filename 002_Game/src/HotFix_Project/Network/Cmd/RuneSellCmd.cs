/*
 * Declares a CmdBase command pairing RuneSellRequest with RuneSellRespone under
 * RequestCode.RuneSell.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class RuneSellCmd : CmdBase<RuneSellRequest, RuneSellRespone> 
    {
        protected override RequestCode Code => RequestCode.RuneSell;
    }
}
