/*
 * Declares a CmdBase command pairing the paid queue chest request and response under
 * RequestCode.OpenQueueChestPay.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class OpenQueueChestPayCmd : CmdBase<OpenQueueChestPayRequest, OpenQueueChestPayRespone> 
    {
        protected override RequestCode Code => RequestCode.OpenQueueChestPay;
    }
}
