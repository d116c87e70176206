/*
 * Same shape as the arena shop item: AnyItem plus id, sold flag and ValueItem price.
 */
namespace Game.Model
{
    public class ShopItem : AnyItem
    {
        public string _id;
        public bool Solded;
        public ValueItem Price;
    }
}
