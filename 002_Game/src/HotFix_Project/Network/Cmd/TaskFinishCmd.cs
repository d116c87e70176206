/*
 * Declares a CmdBase command pairing TaskFinishRequest with its response under
 * RequestCode.TaskFinish.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class TaskFinishCmd : CmdBase<TaskFinishRequest, TaskFinishRespone> 
    {
        protected override RequestCode Code => RequestCode.TaskFinish;

        
    }
}
