/*
 * Names an object item by its ObjectItemType and Guid, plus a Params string.
 */
using System;

namespace Game.Model
{
    public class ObjectItem
    {
        public ObjectItemType Type;
        public string Guid;
        public string Params;
    }
}
