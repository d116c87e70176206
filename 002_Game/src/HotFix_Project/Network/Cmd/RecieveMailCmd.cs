/*
 * Declares a CmdBase command pairing RecieveMailRequest with its response under
 * RequestCode.RecieveMail.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class RecieveMailCmd : CmdBase<RecieveMailRequest, RecieveMailRespone> 
    {
        protected override RequestCode Code => RequestCode.RecieveMail;

    }
}
