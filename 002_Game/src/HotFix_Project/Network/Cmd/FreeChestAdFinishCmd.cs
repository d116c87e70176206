/*
 * Declares a CmdBase command pairing the free chest ad finish request and response under
 * RequestCode.FreeChestAdFinish.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FreeChestAdFinishCmd : CmdBase<FreeChestAdFinishRequest, FreeChestAdFinishRespone> 
    {
        protected override RequestCode Code => RequestCode.FreeChestAdFinish;
    }
}
