/*
 * Registers a direct getter and setter for ScreenFadeMgr's static Instance field with an ILRuntime
 * AppDomain, so interpreted code reads and replaces that shared value through plain field access.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class ScreenFadeMgr_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public;

            Type[] args;
            Type type = typeof(ScreenFadeMgr);

            FieldInfo field;
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
        }

        static object get_Instance_0(ref object o)
        {
            // Instance is static, so o is ignored and may even be null, and every caller sees the
            // same value.
            return ScreenFadeMgr.Instance;
        }

        static void set_Instance_0(ref object o, object v)
        {
            // Assigning here replaces the shared instance for all code at once, and a null v
            // clears it.
            ScreenFadeMgr.Instance = (ScreenFadeMgr)v;
        }
    }
}
