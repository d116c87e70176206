/*
 * Exposes three LoginMgr fields to interpreted code: the static Instance, plus the per-object
 * DesVersion text and LoginTipView. Register looks each field up by name and registers a getter
 * and setter for it. The Instance accessors ignore the owner argument and go straight to the
 * static field, while the other two cast the owner to LoginMgr first.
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
    unsafe class LoginMgr_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::LoginMgr);

            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            field = type.GetField("DesVersion", flag);
            app.RegisterCLRFieldGetter(field, get_DesVersion_1);
            app.RegisterCLRFieldSetter(field, set_DesVersion_1);
            field = type.GetField("LoginTipView", flag);
            app.RegisterCLRFieldGetter(field, get_LoginTipView_2);
            app.RegisterCLRFieldSetter(field, set_LoginTipView_2);
        }


        /// <summary>
        /// Works with any owner, even null, since only the static field is read.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return global::LoginMgr.Instance;
        }
        static void set_Instance_0(ref object o, object v)
        {
            // Replaces the shared Instance for every caller, host and script alike; a null value
            // is stored as null.
            global::LoginMgr.Instance = (global::LoginMgr)v;
        }
        static object get_DesVersion_1(ref object o)
        {
            return ((global::LoginMgr)o).DesVersion;
        }
        static void set_DesVersion_1(ref object o, object v)
        {
            ((global::LoginMgr)o).DesVersion = (UnityEngine.UI.Text)v;
        }
        static object get_LoginTipView_2(ref object o)
        {
            return ((global::LoginMgr)o).LoginTipView;
        }
        /// <summary>
        /// Casting to LoginTipView throws InvalidCastException for an object of any other type.
        /// </summary>
        static void set_LoginTipView_2(ref object o, object v)
        {
            ((global::LoginMgr)o).LoginTipView = (global::LoginTipView)v;
        }
    }
}
