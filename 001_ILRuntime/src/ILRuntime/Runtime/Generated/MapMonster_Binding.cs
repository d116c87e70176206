/*
 * Gives the ILRuntime interpreter direct access to three public fields of MapMonster. Register
 * looks up each field by name and gives the domain a getter and setter pair for it. Interpreted
 * code that reads or writes Type, ShowId or IsNeedKill then calls these static methods, passing
 * the target as object. Getters box the field value, and setters cast the object back to the
 * field's type.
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
 
    internal class MapMonster_Binding
    {
        private static CLRFieldGetterDelegate s_GetTypeDelegate;
        private static CLRFieldSetterDelegate s_SetTypeDelegate;
        private static CLRFieldGetterDelegate s_GetShowIdDelegate;
        private static CLRFieldSetterDelegate s_SetShowIdDelegate;

        static object get_Type_0(ref object o)
        {
            return ((MapMonster)o).Type;
        }

        /// <summary>
        /// The cast unboxes v, so a null v throws NullReferenceException instead of clearing the
        /// field.
        /// </summary>
        static void set_Type_0(ref object o, object v)
        {
            ((MapMonster)o).Type = (MonsterType)v;
        }

        static object get_ShowId_1(ref object o)
        {
            return ((MapMonster)o).ShowId;
        }

        static void set_ShowId_1(ref object o, object v)
        {
            ((MapMonster)o).ShowId = (string)v;
        }

        private static CLRFieldGetterDelegate s_GetIsNeedKillDelegate;
        private static CLRFieldSetterDelegate s_SetIsNeedKillDelegate;

        static object get_IsNeedKill_2(ref object o)
        {
            return ((MapMonster)o).IsNeedKill;
        }

        /// <summary>
        /// Unboxes v as bool, so v must be a boxed bool; a null v throws.
        /// </summary>
        static void set_IsNeedKill_2(ref object o, object v)
        {
            ((MapMonster)o).IsNeedKill = (bool)v;
        }


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These flags limit GetField to public fields declared on MapMonster itself. An
            // inherited or non-public field with the same name is not found, and GetField then
            // returns null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(MapMonster);
            field = type.GetField("Type", flag);
            app.RegisterCLRFieldGetter(field, get_Type_0);
            app.RegisterCLRFieldSetter(field, set_Type_0);
            field = type.GetField("ShowId", flag);
            app.RegisterCLRFieldGetter(field, get_ShowId_1);
            app.RegisterCLRFieldSetter(field, set_ShowId_1);
            field = type.GetField("IsNeedKill", flag);
            app.RegisterCLRFieldGetter(field, get_IsNeedKill_2);
            app.RegisterCLRFieldSetter(field, set_IsNeedKill_2);


        }
    }
}
