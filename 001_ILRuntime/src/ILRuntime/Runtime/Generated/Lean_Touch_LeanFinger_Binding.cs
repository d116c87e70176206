/*
 * Registers a getter and setter so interpreted code can read and write the ScreenPosition field of
 * a LeanFinger. Register finds the field once by name, and both delegates then act on whichever
 * object is passed in.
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
    unsafe class Lean_Touch_LeanFinger_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Lean.Touch.LeanFinger);

            field = type.GetField("ScreenPosition", flag);
            app.RegisterCLRFieldGetter(field, get_ScreenPosition_0);
            app.RegisterCLRFieldSetter(field, set_ScreenPosition_0);
        }


        static object get_ScreenPosition_0(ref object o)
        {
            return ((global::Lean.Touch.LeanFinger)o).ScreenPosition;
        }
        /// <summary>
        /// Vector2 is unboxed, so only a boxed Vector2 is accepted and a null value throws
        /// NullReferenceException.
        /// </summary>
        static void set_ScreenPosition_0(ref object o, object v)
        {
            ((global::Lean.Touch.LeanFinger)o).ScreenPosition = (UnityEngine.Vector2)v;
        }
    }
}
