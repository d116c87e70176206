/*
 * Registers a getter and setter so interpreted code can read and write the CurrentSelectable field
 * of a LeanSelect. Register finds the field once by name, and both delegates cast the owner to
 * LeanSelect before touching it.
 */
using System;
using System.Reflection;
using UnityEngine;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Lean_Touch_LeanSelect_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Lean.Touch.LeanSelect);

            field = type.GetField("CurrentSelectable", flag);
            app.RegisterCLRFieldGetter(field, get_CurrentSelectable_0);
            app.RegisterCLRFieldSetter(field, set_CurrentSelectable_0);
        }


        static object get_CurrentSelectable_0(ref object o)
        {
            return ((global::Lean.Touch.LeanSelect)o).CurrentSelectable;
        }
        /// <summary>
        /// The value is cast to LeanSelectable, so a null is stored as null while an object of
        /// another type throws InvalidCastException.
        /// </summary>
        static void set_CurrentSelectable_0(ref object o, object v)
        {
            ((global::Lean.Touch.LeanSelect)o).CurrentSelectable = (Lean.Touch.LeanSelectable)v;
        }
    }
}
