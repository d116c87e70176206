/*
 * Pairs a MinRank to MaxRank span with the list of rewards for it.
 */
using System.Collections.Generic;

namespace Game.Model
{
    public class RankRewards
    {
        public int MinRank;
        public int MaxRank;
        public List<AnyItem> Rewards;
    }
}
