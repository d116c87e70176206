/*
 * Stage config keyed by Guid that names a boss and holds first and regular rewards, rank rewards,
 * groups of weighted rewards and a hero experience gain.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
	public class StageSetting
	{
		public string Guid;
		public string BossGuid;
		public List<AnyItem> FirstRewards;
		public List<AnyItem> Rewards;
		public List<RankRewards> RankReward;
		public List<List<RateAnyItem>> RateAnyItems;
		public int HeroExpGain;
		public string BossName;
	}
}
