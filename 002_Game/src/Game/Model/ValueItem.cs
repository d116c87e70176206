using System;

namespace Game.Model
{
    /// <summary>
    /// A counted reward such as a currency, with Extra naming the chest for QueueTreasure.
    /// </summary>
    public class ValueItem
    {
        public ValueItemType Type;
        public string Extra;
        public string Extra2;
        public int Count;

        /// <summary>
        /// Copies Type, Count, Extra and Extra2, so a QueueTreasure copy keeps
        /// its chest id.
        /// </summary>
        public ValueItem GetNew()
        {
            return new ValueItem() {Count = Count, Type = Type, Extra = Extra, Extra2 = Extra2};
        }

        /// <summary>
        /// Extra carries the chest id because ToItemInfo looks up the icon by Extra for
        /// QueueTreasure.
        /// </summary>
        public static ValueItem QueueChest(string id, int count)
        {
            return new ValueItem() {Type = ValueItemType.QueueTreasure, Extra = id, Count = count};
        }
    }
}
