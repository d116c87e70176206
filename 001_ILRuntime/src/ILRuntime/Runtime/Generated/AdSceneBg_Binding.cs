/*
 * Exposes AdSceneBg's two List<AdventureMonster> fields, LayerMonster and LayerNpc, to ILRuntime
 * script code. Register finds each field by name with reflection and registers a getter and setter
 * pair for it with the AppDomain. Those casting accessors then read or replace the list reference
 * on the instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AdSceneBg_Binding
    {
        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_LayerMonster_0;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_LayerMonster_0;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_LayerNpc_1;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_LayerNpc_1;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AdSceneBg);

            // Both fields have the same list type, so either setter accepts the same value, and a
            // list of any other element type throws InvalidCastException.
            field = type.GetField("LayerMonster", flag);
            app.RegisterCLRFieldGetter(field, get_LayerMonster_0);
            app.RegisterCLRFieldSetter(field, set_LayerMonster_0);
            field = type.GetField("LayerNpc", flag);
            app.RegisterCLRFieldGetter(field, get_LayerNpc_1);
            app.RegisterCLRFieldSetter(field, set_LayerNpc_1);


        }



        /// <summary>
        /// Returns the live list rather than a copy, so entries added through it are seen by the
        /// AdSceneBg instance.
        /// </summary>
        static object get_LayerMonster_0(ref object o)
        {
            return ((global::AdSceneBg)o).LayerMonster;
        }
        static void set_LayerMonster_0(ref object o, object v)
        {
            ((global::AdSceneBg)o).LayerMonster = (global::System.Collections.Generic.List<AdventureMonster>)v;
        }
        static object get_LayerNpc_1(ref object o)
        {
            return ((global::AdSceneBg)o).LayerNpc;
        }
        /// <summary>
        /// A null v passes the cast and leaves LayerNpc null.
        /// </summary>
        static void set_LayerNpc_1(ref object o, object v)
        {
            ((global::AdSceneBg)o).LayerNpc = (global::System.Collections.Generic.List<AdventureMonster>)v;
        }

    }
}
