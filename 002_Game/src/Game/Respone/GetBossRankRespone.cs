/*
 * Extends ResponeBase with a Ranks list of BossRankData entries.
 */
namespace Game.Respone
{
    using System.Collections.Generic;
	
    public class GetBossRankRespone : ResponeBase
    {
        public System.Collections.Generic.List<Game.Model.BossRankData> Ranks;
    }
}
