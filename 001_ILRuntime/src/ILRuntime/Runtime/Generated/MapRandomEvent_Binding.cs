/*
 * Registers a getter and setter with the ILRuntime domain for the one public RandomEventId field
 * of MapRandomEvent. Interpreted code then reads and writes that field through these static
 * methods, not through reflection.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
 
    internal class MapRandomEvent_Binding
    {
        private static CLRFieldGetterDelegate s_GetRandomEventIdDelegate;
        private static CLRFieldSetterDelegate s_SetRandomEventIdDelegate;

        /// <summary>
        /// Returns the string as object, so a null field comes back as null.
        /// </summary>
        static object get_RandomEventId_0(ref object o)
        {
            return ((MapRandomEvent)o).RandomEventId;
        }

        /// <summary>
        /// A string cast accepts null, so the interpreter can clear the id. A non-string v throws
        /// InvalidCastException.
        /// </summary>
        static void set_RandomEventId_0(ref object o, object v)
        {
            ((MapRandomEvent)o).RandomEventId = (string)v;
        }


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(MapRandomEvent);
            // The name is matched exactly, so renaming the field breaks this lookup.
            field = type.GetField("RandomEventId", flag);
            app.RegisterCLRFieldGetter(field, get_RandomEventId_0);
            app.RegisterCLRFieldSetter(field, set_RandomEventId_0);


        }
    }
}
