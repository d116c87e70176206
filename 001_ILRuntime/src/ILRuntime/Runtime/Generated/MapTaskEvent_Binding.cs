/*
 * Registers a getter and a setter with an ILRuntime AppDomain for each of the three public fields
 * of MapTaskEvent. Interpreted code then reads and writes these fields through the casts below.
 * Register resolves each field by name and binds its pair. Each accessor casts the target to
 * MapTaskEvent and returns or assigns one field.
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
    unsafe class MapTaskEvent_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_GuidId_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_GuidId_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_ActiavtId_1;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_ActiavtId_1;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_StoryId_2;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_StoryId_2;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::MapTaskEvent);

            // GuidId and StoryId are strings and ActiavtId is a list of strings. The lookup is by
            // exact name, so the spelling here must match the field on MapTaskEvent.
            field = type.GetField("GuidId", flag);
            app.RegisterCLRFieldGetter(field, get_GuidId_0);
            app.RegisterCLRFieldSetter(field, set_GuidId_0);
            field = type.GetField("ActiavtId", flag);
            app.RegisterCLRFieldGetter(field, get_ActiavtId_1);
            app.RegisterCLRFieldSetter(field, set_ActiavtId_1);
            field = type.GetField("StoryId", flag);
            app.RegisterCLRFieldGetter(field, get_StoryId_2);
            app.RegisterCLRFieldSetter(field, set_StoryId_2);

        }



        static object get_GuidId_0(ref object o)
        {
            return ((global::MapTaskEvent)o).GuidId;
        }
        /// <summary>
        /// A non-string v, such as a boxed number, throws InvalidCastException; null is accepted
        /// and stored.
        /// </summary>
        static void set_GuidId_0(ref object o, object v)
        {
            ((global::MapTaskEvent)o).GuidId = (System.String)v;
        }
        static object get_ActiavtId_1(ref object o)
        {
            // The list itself is returned, so edits made by the caller are visible on the
            // MapTaskEvent instance.
            return ((global::MapTaskEvent)o).ActiavtId;
        }
        static void set_ActiavtId_1(ref object o, object v)
        {
            ((global::MapTaskEvent)o).ActiavtId = (System.Collections.Generic.List<System.String>)v;
        }
        static object get_StoryId_2(ref object o)
        {
            return ((global::MapTaskEvent)o).StoryId;
        }
        static void set_StoryId_2(ref object o, object v)
        {
            ((global::MapTaskEvent)o).StoryId = (System.String)v;
        }


    }
}
