/*
 * Root base class; every entity's _id starts as the text of Guid.Empty.
 */
using System;
using Newtonsoft.Json;

namespace Game.Model
{
    public abstract class Entity
    {
        public string _id = Guid.Empty.ToString();
    }
}
