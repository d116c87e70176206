/*
 * Declares a CmdBase command pairing the team leader request and response under
 * RequestCode.HeroSetTeamLeader.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class HeroSetTeamLeaderCmd : CmdBase<HeroSetTeamLeaderRequest, HeroSetTeamLeaderRespone> 
    {
        protected override RequestCode Code => RequestCode.HeroSetTeamLeader;

      
    }
}
