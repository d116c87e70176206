/*
 * Declares a CmdBase command pairing RuneMakeRequest with RuneMakeRespone under
 * RequestCode.RuneMake.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class RuneMakeCmd : CmdBase<RuneMakeRequest, RuneMakeRespone> 
    {
        protected override RequestCode Code => RequestCode.RuneMake;
    }
}
