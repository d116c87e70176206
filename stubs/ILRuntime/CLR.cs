// Stand-in for ILRuntime's view of host (CLR) types and methods, which the generated bindings name.
using System;
using System.Globalization;

namespace ILRuntime.CLR.Method
{
    /// <summary>A host method as the interpreter sees it; handed to redirections.</summary>
    public class CLRMethod
    {
    }
}

namespace ILRuntime.CLR.TypeSystem
{
    /// <summary>A host type as the interpreter sees it.</summary>
    public class CLRType
    {
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        /// <summary>Turns a stack value into the host type: ints into enums, bools and other primitives.</summary>
        public static object CheckCLRTypes(this Type type, object obj)
        {
            if (obj == null || type.IsInstanceOfType(obj)) return obj;
            if (type.IsEnum) return Enum.ToObject(type, obj);
            if (type.IsPrimitive && obj is IConvertible) return Convert.ChangeType(obj, type, CultureInfo.InvariantCulture);
            return obj;
        }
    }
}
