/*
 * Wraps an item as a ValueItem, an ObjectItem, or both; converters check ValueItem first.
 */
namespace Game.Model
{
    public class AnyItem
    {
        public ValueItem ValueItem;
        public ObjectItem ObjectItem;
    }
}
