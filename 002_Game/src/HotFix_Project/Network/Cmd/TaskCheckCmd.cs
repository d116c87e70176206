/*
 * Declares a CmdBase command pairing TaskCheckRequest with its response under
 * RequestCode.TaskCheck.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class TaskCheckCmd : CmdBase<TaskCheckRequest, TaskCheckRespone> 
    {
        protected override RequestCode Code => RequestCode.TaskCheck;
       
    }
}
