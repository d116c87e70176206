/*
 * Registers getter and setter delegates for the six GameObject fields of SettingSubView with an
 * ILRuntime AppDomain. This lets interpreted code read and assign them through direct casts rather
 * than reflection, using the same lookup-then-register pattern as the other field bindings.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;


namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds six accessor pairs. The numeric suffixes 0 to 5 follow the registration order in
    /// Register.
    /// </summary>
    internal unsafe class SettingSubView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These are the same flags as in the other bindings. Lookups see only fields declared
            // on SettingSubView itself, public or not.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SettingSubView);
            // Each pair is registered right after its own GetField call, because the shared field
            // variable is overwritten by the next lookup.
            field = type.GetField("ObjMusicOn", flag);
            app.RegisterCLRFieldGetter(field, get_ObjMusicOn_0);
            app.RegisterCLRFieldSetter(field, set_ObjMusicOn_0);
            field = type.GetField("ObjMusicOff", flag);
            app.RegisterCLRFieldGetter(field, get_ObjMusicOff_1);
            app.RegisterCLRFieldSetter(field, set_ObjMusicOff_1);
            field = type.GetField("ObjSfOn", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSfOn_2);
            app.RegisterCLRFieldSetter(field, set_ObjSfOn_2);
            field = type.GetField("ObjSfOff", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSfOff_3);
            app.RegisterCLRFieldSetter(field, set_ObjSfOff_3);
            field = type.GetField("BtnMusic", flag);
            app.RegisterCLRFieldGetter(field, get_BtnMusic_4);
            app.RegisterCLRFieldSetter(field, set_BtnMusic_4);
            field = type.GetField("BtnSf", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSf_5);
            app.RegisterCLRFieldSetter(field, set_BtnSf_5);
        }



        /// <summary>
        /// A non-SettingSubView instance fails the cast with InvalidCastException, and a null
        /// instance fails on the field read.
        /// </summary>
        static object get_ObjMusicOn_0(ref object o)
        {
            return ((global::SettingSubView)o).ObjMusicOn;
        }
        static void set_ObjMusicOn_0(ref object o, object v)
        {
            ((global::SettingSubView)o).ObjMusicOn = (UnityEngine.GameObject)v;
        }
        static object get_ObjMusicOff_1(ref object o)
        {
            return ((global::SettingSubView)o).ObjMusicOff;
        }
        static void set_ObjMusicOff_1(ref object o, object v)
        {
            ((global::SettingSubView)o).ObjMusicOff = (UnityEngine.GameObject)v;
        }
        static object get_ObjSfOn_2(ref object o)
        {
            return ((global::SettingSubView)o).ObjSfOn;
        }
        static void set_ObjSfOn_2(ref object o, object v)
        {
            ((global::SettingSubView)o).ObjSfOn = (UnityEngine.GameObject)v;
        }
        static object get_ObjSfOff_3(ref object o)
        {
            return ((global::SettingSubView)o).ObjSfOff;
        }
        static void set_ObjSfOff_3(ref object o, object v)
        {
            ((global::SettingSubView)o).ObjSfOff = (UnityEngine.GameObject)v;
        }
        static object get_BtnMusic_4(ref object o)
        {
            return ((global::SettingSubView)o).BtnMusic;
        }
        static void set_BtnMusic_4(ref object o, object v)
        {
            ((global::SettingSubView)o).BtnMusic = (UnityEngine.GameObject)v;
        }
        static object get_BtnSf_5(ref object o)
        {
            return ((global::SettingSubView)o).BtnSf;
        }
        /// <summary>
        /// A null v clears BtnSf. A value that is not a GameObject throws before the assignment.
        /// </summary>
        static void set_BtnSf_5(ref object o, object v)
        {
            ((global::SettingSubView)o).BtnSf = (UnityEngine.GameObject)v;
        }
    }
}
