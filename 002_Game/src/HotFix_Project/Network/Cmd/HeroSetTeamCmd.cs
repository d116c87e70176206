/*
 * Declares a CmdBase command pairing HeroSetTeamRequest with its response under
 * RequestCode.HeroSetTeam.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class HeroSetTeamCmd : CmdBase<HeroSetTeamRequest, HeroSetTeamRespone> 
    {
        protected override RequestCode Code => RequestCode.HeroSetTeam;

       
    }
}
