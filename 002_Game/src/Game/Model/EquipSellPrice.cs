/*
 * Price entry keyed by rarity, with PriceBase's cost and gain lists.
 */
namespace Game.Model
{ 
    public class EquipSellPrice : PriceBase 
    {
        public Rare Rare;
    }
}
