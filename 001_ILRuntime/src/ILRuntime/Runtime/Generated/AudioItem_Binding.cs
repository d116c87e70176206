/*
 * Registers a direct getter and setter for AudioItem's subItems field with the ILRuntime
 * AppDomain, so interpreted code accesses it through casting delegates instead of reflection.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    class AudioItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AudioItem);
            field = type.GetField("subItems", flag);
            app.RegisterCLRFieldGetter(field, get_subItems_0);
            app.RegisterCLRFieldSetter(field, set_subItems_0);


        }

        static object get_subItems_0(ref object o)
        {
            return ((global::AudioItem)o).subItems;
        }
        /// <summary>
        /// The setter stores the given array reference itself. A value that is not an
        /// AudioSubItem[] makes the cast throw.
        /// </summary>
        static void set_subItems_0(ref object o, object v)
        {
            ((global::AudioItem)o).subItems = (global::AudioSubItem[])v;
        }


    }
}
