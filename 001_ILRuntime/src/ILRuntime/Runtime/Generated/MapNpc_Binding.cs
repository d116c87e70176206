/*
 * Gives interpreted hot-update scripts direct access to MapNpc's ImageId and MapTaskEvent fields.
 * Register looks each field up by name on MapNpc and hands the domain a static getter and setter
 * for it. Each accessor casts the boxed instance to MapNpc and then reads or writes the field.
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
 
    internal class MapNpc_Binding
    {
        private static CLRFieldGetterDelegate s_GetImageIdDelegate;
        private static CLRFieldSetterDelegate s_SetImageIdDelegate;
        private static CLRFieldGetterDelegate s_GetMapTaskEventDelegate;
        private static CLRFieldSetterDelegate s_SetMapTaskEventDelegate;

        static object get_ImageId_0(ref object o)
        {
            return ((MapNpc)o).ImageId;
        }

        /// <summary>
        /// Casting to string lets a script store null in ImageId; any other non-string value throws
        /// an invalid cast.
        /// </summary>
        static void set_ImageId_0(ref object o, object v)
        {
            ((MapNpc)o).ImageId = (string)v;
        }

        /// <summary>
        /// MapTaskEvent is returned boxed when it is a value type, so a script changing the
        /// returned object does not change the NPC.
        /// </summary>
        static object get_MapTaskEvent_1(ref object o)
        {
            return ((MapNpc)o).MapTaskEvent;
        }

        /// <summary>
        /// A null is accepted only if MapTaskEvent is a reference type; otherwise unboxing null
        /// throws.
        /// </summary>
        static void set_MapTaskEvent_1(ref object o, object v)
        {
            ((MapNpc)o).MapTaskEvent = (MapTaskEvent)v;
        }


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on MapNpc itself match; one inherited from a base class
            // would come back as a null FieldInfo.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(MapNpc);
            field = type.GetField("ImageId", flag);
            app.RegisterCLRFieldGetter(field, get_ImageId_0);
            app.RegisterCLRFieldSetter(field, set_ImageId_0);
            // The same field variable is reused, so each getter and setter pair is registered
            // before the next lookup replaces it.
            field = type.GetField("MapTaskEvent", flag);
            app.RegisterCLRFieldGetter(field, get_MapTaskEvent_1);
            app.RegisterCLRFieldSetter(field, set_MapTaskEvent_1);


        }
    }
}
