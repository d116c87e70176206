/*
 * Declares a CmdBase command pairing RuneForgeRequest with its response under
 * RequestCode.RuneForge.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class RuneForgeCmd : CmdBase<RuneForgeRequest, RuneForgeRespone> 
    {
        protected override RequestCode Code => RequestCode.RuneForge;

      
    }
}
