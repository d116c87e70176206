/*
 * Extends ResponeBase with a Ranks list of BossProgressRank entries.
 */
namespace Game.Respone
{
    using System.Collections.Generic;
	
    public class GetBossProgressRankRespone : ResponeBase
    {
        public System.Collections.Generic.List<Game.Model.BossProgressRank> Ranks;
    }
}
