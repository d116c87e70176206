/*
 * List of value-item prices for the refresh at a given index.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
    public class ShopRefreshPriceSetting
    {
	    public int Index;
	    public List<ValueItem> Prices;
    }
}
