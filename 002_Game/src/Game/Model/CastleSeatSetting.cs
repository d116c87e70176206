/*
 * Config record giving the value-item price list for the seat at an index.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
    public class CastleSeatSetting
    {
        public int Index;
        public List<ValueItem> Price;
    }
}
