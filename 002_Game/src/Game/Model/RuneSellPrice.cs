/*
 * Sell price entry keyed by rarity, with PriceBase cost and gain lists.
 */
namespace Game.Model
{ 
	public class RuneSellPrice : PriceBase
	{
		public Rare Rare;
	}
}
