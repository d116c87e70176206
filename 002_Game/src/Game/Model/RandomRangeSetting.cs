/*
 * Pairs a string Key with a list of weighted items.
 */
using System.Collections.Generic;

namespace Game.Model
{
	public class RandomRangeSetting
	{
		public string Key;
		public List<RateAnyItem> Rates;
	}
}
