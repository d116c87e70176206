/*
 * Declares a CmdBase command pairing UnlockRaceRequest with its response under
 * RequestCode.UnlockRace.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class UnlockRaceCmd : CmdBase<UnlockRaceRequest, UnlockRaceRespone> 
    {
        protected override RequestCode Code => RequestCode.UnlockRace;
    }
}
