/*
 * Shop chest config with a limit flag and nested groups of weighted rewards.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
    public class ShopChestSetting
    {
	    public string Guid;
	    public bool Limit;
	    public List<List<RateAnyItem>> Rewards;
    }
}
