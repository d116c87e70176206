// Stand-in for the ILRuntime interpreter and its evaluation stack. Nothing is interpreted here (the
// hot-update assembly runs as .NET code); these types let the generated redirections compile, and
// their stack operations do what a stack of StackObject slots plus a managed-object list does.
using System.Collections.Generic;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter
    {
        public ILIntepreter(AppDomain domain)
        {
            AppDomain = domain;
        }

        public AppDomain AppDomain { get; }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        /// <summary>Empties a slot once its value has been read.</summary>
        public void Free(StackObject* esp)
        {
            esp->ObjectType = ObjectTypes.Null;
            esp->Value = 0;
        }

        /// <summary>Writes an object into the slot (null, or an index into mStack) and returns the next slot.</summary>
        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
                esp->Value = 0;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            return esp + 1;
        }
    }

    /// <summary>An object of a script type. Script types are real .NET types here, so none is ever made.</summary>
    public class ILTypeInstance
    {
    }
}

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Float,
        Object,
    }

    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;

        /// <summary>What a slot holds: an int, a float, or the object it indexes in mStack.</summary>
        public static unsafe object ToObject(StackObject* esp, AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Float:
                    return *(float*)&esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }
    }
}
