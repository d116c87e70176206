/*
 * A key with a string value that can also be read and written as a DateTime stored as its tick
 * count.
 */
using System;

namespace Game.Model
{
    public class KVPair : Entity
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public DateTime ValueAsDateTime
        {
            get
            {
                if(string.IsNullOrEmpty(Value))
                {
                    return DateTime.MinValue;
                }
                // Value must be decimal ticks: empty gives DateTime.MinValue and other non-numeric
                // text makes long.Parse throw; Kind is not stored, so reads come back Unspecified.
                return new DateTime(long.Parse(Value));
            }
            set
            {
                Value = value.Ticks.ToString();
            }
        }
    }
}
