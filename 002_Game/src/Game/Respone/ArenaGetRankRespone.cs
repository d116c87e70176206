/*
 * Extends ResponeBase with a single Ranks list of ArenaRank entries.
 */
namespace Game.Respone
{
    using System.Collections.Generic;
	
    public class ArenaGetRankRespone : ResponeBase
    {
        public System.Collections.Generic.List<Game.Model.ArenaRank> Ranks;
    }
}
