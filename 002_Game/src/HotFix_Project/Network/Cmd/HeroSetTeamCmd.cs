using Game.Enum;
using Game.Respone;
using HotFix_Project.Network.Contract;
using HotFix_Project.Network.Req;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class HeroSetTeamCmd : CmdBase<HeroSetTeamRequest, HeroSetTeamRespone> 
    {
        protected override RequestCode Code => RequestCode.HeroSetTeam;

       
    }
}
