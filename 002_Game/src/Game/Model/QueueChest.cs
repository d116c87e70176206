/*
 * Queued chest entry where Type 1 marks a free chest, as SetFreeChest sets.
 */
namespace Game.Model
{
    public class QueueChest
    {
        public string Id;
        public int Count;
        public int Type;

        public bool IsFreeChest()
        {
            return Type == 1;
        }
        public void SetFreeChest()
        {
            Type = 1;
        }
    }
}
