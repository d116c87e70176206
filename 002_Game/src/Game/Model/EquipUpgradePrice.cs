/*
 * Price entry keyed by both level and rarity, with PriceBase cost and gain lists.
 */
namespace Game.Model
{
    public class EquipUpgradePrice : PriceBase
    {
	    public int Level;
	    public Rare Rare;
    }
}
