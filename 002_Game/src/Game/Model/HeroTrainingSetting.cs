/*
 * Training config; Price starts as an empty list, so it is non-null until reassigned.
 */
using System.Collections.Generic;

namespace Game.Model
{
	public class HeroTrainingSetting
	{
		public string Guid;
		public int CostTime;
		public List<ValueItem> Price = new List<ValueItem>();
		public int MaxCount;
	}
}
