/*
 * Config record holding a point value, fixed rewards and a list of weighted random-reward groups.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
	public class ActivityPointSetting
	{
		public string Guid;
		public int Point;
		public List<AnyItem> Rewards;
		public List<List<RateAnyItem>> RandomRewards;//随机奖励，集合里每个集合表示随机到的数量，每个小集合里是随机出的每个物品
	}
}
