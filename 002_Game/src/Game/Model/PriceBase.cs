/*
 * Base for the price entries: one value-item list paid and one gained.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
    public class PriceBase
    {
        public List<ValueItem> Cost;
        public List<ValueItem> Gain;
    }
}
