/*
 * Price entry keyed by equipment Guid, with PriceBase's cost and gain lists.
 */
namespace Game.Model
{ 
    public class EquipMakePrice : PriceBase
    {
        public string Guid;
    }
}
