/*
 * Arena shop entry priced with a single ValueItem, holding ordered first-purchase gains, regular
 * gains and a weighted random range.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
	public class ShopArenaItemSetting
	{
		public string Guid;
		public ValueItem Price;//只能是ValueItem,因为只有相应类型的ValueItem可以购买
		public List<AnyItem> FirstGain;//ObjectItem,如果不为空，第一次购买就是获得FirstGan里的按顺序获得，然后从随机列表获取
		public List<AnyItem> Gain;//ObjectItem
		public List<RateAnyItem> RandomRange;
	}
}
