using Game.Enum;
using Game.Respone;
using HotFix_Project.Network.Req;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class UnlockRaceCmd : CmdBase<UnlockRaceRequest, UnlockRaceRespone> 
    {
        protected override RequestCode Code => RequestCode.UnlockRace;
    }
}
