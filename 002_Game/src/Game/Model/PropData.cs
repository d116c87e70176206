/*
 * Item stack with a count and two cooldown integers; the id constructor defaults the count to one.
 */
namespace Game.Model
{
    public class PropData : DataEntity
    {
        public PropData(string id, int count = 1)
        {
            GuidId = id;
            Count = count;
        }

        public PropData()
        {
        }

        public int Count { get; set; }
        public int CdUse { get; set; }
        public int CdDuration { get; set; }
    }
}
