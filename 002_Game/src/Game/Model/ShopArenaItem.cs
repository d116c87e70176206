/*
 * An AnyItem extended with an id, a sold flag and a ValueItem price.
 */
namespace Game.Model
{
    public class ShopArenaItem : AnyItem
    {
        public string _id;
        public bool Solded;
        public ValueItem Price;
    }
}
