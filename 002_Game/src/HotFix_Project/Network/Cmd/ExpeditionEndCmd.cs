/*
 * Declares a CmdBase command pairing ExpeditionEndRequest and ExpeditionEndRespone under
 * RequestCode.ExpeditionEnd.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class ExpeditionEndCmd : CmdBase<ExpeditionEndRequest, ExpeditionEndRespone> 
    {
        protected override RequestCode Code => RequestCode.ExpeditionEnd;

    }
}
