/*
 * Chest config with an open time, a fast-open cost and two nested lists of weighted rewards.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
	public class QueueChestSetting
	{
		public string Id;
		public int OpenCostTime;
		public int FastOpenCost;
		public List<List<RateAnyItem>> Rewards;//从这个列表依次取
		public List<List<RateAnyItem>> RewardsDiamond;//从这个列表依次取
	}
}
