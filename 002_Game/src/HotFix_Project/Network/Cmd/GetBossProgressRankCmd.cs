/*
 * Declares a CmdBase command pairing the boss progress rank request and response under
 * RequestCode.GetBossProgressRank.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class GetBossProgressRankCmd : CmdBase<GetBossProgressRankRequest, GetBossProgressRankRespone> 
    {
        protected override RequestCode Code => RequestCode.GetBossProgressRank;

       
    }
}
