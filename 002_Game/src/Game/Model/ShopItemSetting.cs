/*
 * Shop entry with the same fields as ShopArenaItemSetting: price, first gains, gains and a
 * weighted random range.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
	public class ShopItemSetting
	{
		public string Guid;
		public ValueItem Price;
		public List<AnyItem> FirstGain;
		public List<AnyItem> Gain;
		public List<RateAnyItem> RandomRange;
	}
}
