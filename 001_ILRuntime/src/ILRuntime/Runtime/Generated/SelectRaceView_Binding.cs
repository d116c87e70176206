/*
 * Registers a direct getter and setter for SelectRaceView's public Items field with an ILRuntime
 * AppDomain, so interpreted code can reach its list of SelectRaceViewItem entries through plain
 * field access.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SelectRaceView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public;

            Type[] args;
            Type type = typeof(SelectRaceView);

            FieldInfo field;
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_0);
            app.RegisterCLRFieldSetter(field, set_Items_0);
        }

        static object get_Items_0(ref object o)
        {
            // Returns the live list, so interpreted code that adds or removes items changes the
            // view's own collection.
            return ((SelectRaceView)o).Items;
        }

        /// <summary>
        /// Swaps in a whole new list. Anything other than a List&lt;SelectRaceViewItem&gt; or null
        /// throws InvalidCastException.
        /// </summary>
        static void set_Items_0(ref object o, object v)
        {
            ((SelectRaceView)o).Items = (System.Collections.Generic.List<SelectRaceViewItem>)v;
        }
    }
}
