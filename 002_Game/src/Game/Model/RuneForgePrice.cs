/*
 * Forge price entry keyed by rarity, with PriceBase cost and gain lists.
 */
namespace Game.Model
{ 
	public class RuneForgePrice : PriceBase
	{
		public Rare Rare;
	}
}
