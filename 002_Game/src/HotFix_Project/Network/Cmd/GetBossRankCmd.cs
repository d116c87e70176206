using Game.Enum;
using Game.Respone;
using HotFix_Project.Network.Req;
using Game.Request;
using HotFix_Project.Network.Contract;

namespace HotFix_Project.Network.Cmd
{
    public class GetBossRankCmd : CmdBase<GetBossRankRequest, GetBossRankRespone> 
    {
        protected override RequestCode Code => RequestCode.GetBossRank;

     
    }
}
