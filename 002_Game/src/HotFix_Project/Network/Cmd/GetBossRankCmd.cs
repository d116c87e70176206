/*
 * Declares a CmdBase command pairing GetBossRankRequest with its response under
 * RequestCode.GetBossRank.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class GetBossRankCmd : CmdBase<GetBossRankRequest, GetBossRankRespone> 
    {
        protected override RequestCode Code => RequestCode.GetBossRank;

     
    }
}
