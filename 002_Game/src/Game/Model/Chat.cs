/*
 * A chat message with key, text, creation time and the Role stored in User.
 */
using System;

namespace Game.Model
{
    public class Chat : Entity
    {
        public string Key { get; set; }
        public string Msg { get; set; }
        public DateTime CreateTime { get; set; }
        public Role User { get; set; }
    }
}
