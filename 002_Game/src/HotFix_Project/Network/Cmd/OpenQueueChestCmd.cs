/*
 * Declares a CmdBase command pairing OpenQueueChestDirectRequest with its response under
 * RequestCode.OpenQueueChest.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class OpenQueueChestCmd : CmdBase<OpenQueueChestDirectRequest, OpenQueueChestDirectRespone> 
    {
        protected override RequestCode Code => RequestCode.OpenQueueChest;
    }
}
