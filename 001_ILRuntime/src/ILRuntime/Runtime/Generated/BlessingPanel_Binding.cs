using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using UnityEngine;
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// The field bindings let script code read and write the panel's serialized UI references
    /// without going through FieldInfo reflection.
    /// </summary>
    unsafe class BlessingPanel_Binding
    {
        /// <summary>
        /// These delegate fields are never assigned; each getter and setter method is registered
        /// directly.
        /// </summary>
        static CLRFieldGetterDelegate rk;
        static CLRFieldSetterDelegate rl;
        static CLRFieldGetterDelegate rm;
        static CLRFieldSetterDelegate rn;
        static CLRFieldGetterDelegate ro;
        static CLRFieldSetterDelegate rp;
        static CLRFieldGetterDelegate rq;
        static CLRFieldSetterDelegate rr;
        static CLRFieldGetterDelegate rs;
        static CLRFieldSetterDelegate rt;
        static CLRFieldGetterDelegate ru;
        static CLRFieldSetterDelegate rv;


        /// <summary>
        /// Each field name must match a field on BlessingPanel, or GetField returns null for that
        /// name.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags a = (BindingFlags)30;
            FieldInfo b;
            System.Type[] uaa;
            Type c = typeof(BlessingPanel);
            b = c.GetField("CanvasGroup", a);
            app.RegisterCLRFieldGetter(b, get_CanvasGroup_0);
            app.RegisterCLRFieldSetter(b, set_CanvasGroup_0);
            b = c.GetField("Items", a);
            app.RegisterCLRFieldGetter(b, get_Items_1);
            app.RegisterCLRFieldSetter(b, set_Items_1);
            b = c.GetField("ObjSelect", a);
            app.RegisterCLRFieldGetter(b, get_ObjSelect_2);
            app.RegisterCLRFieldSetter(b, set_ObjSelect_2);
            b = c.GetField("DesInfo", a);
            app.RegisterCLRFieldGetter(b, get_DesInfo_3);
            app.RegisterCLRFieldSetter(b, set_DesInfo_3);
            b = c.GetField("BtnSelect", a);
            app.RegisterCLRFieldGetter(b, get_BtnSelect_4);
            app.RegisterCLRFieldSetter(b, set_BtnSelect_4);
            b = c.GetField("BtnCloseMask", a);
            app.RegisterCLRFieldGetter(b, get_BtnCloseMask_5);
            app.RegisterCLRFieldSetter(b, set_BtnCloseMask_5);


        }



        /// <summary>
        /// Every accessor takes the boxed panel by ref and casts it. Passing any other type throws
        /// InvalidCastException.
        /// </summary>
        static object get_CanvasGroup_0(ref object o)
        {
            return ((BlessingPanel)o).CanvasGroup;
        }
        static void set_CanvasGroup_0(ref object o, object v)
        {
            ((BlessingPanel)o).CanvasGroup = (UnityEngine.CanvasGroup)v;
        }
        static object get_Items_1(ref object o)
        {
            return ((BlessingPanel)o).Items;
        }
        /// <summary>
        /// The cast requires the exact List&lt;UiSlot&gt; type; a list of any other element type
        /// throws InvalidCastException.
        /// </summary>
        static void set_Items_1(ref object o, object v)
        {
            ((BlessingPanel)o).Items = (System.Collections.Generic.List<UiSlot>)v;
        }
        static object get_ObjSelect_2(ref object o)
        {
            return ((BlessingPanel)o).ObjSelect;
        }
        static void set_ObjSelect_2(ref object o, object v)
        {
            ((BlessingPanel)o).ObjSelect = (UnityEngine.Transform)v;
        }
        static object get_DesInfo_3(ref object o)
        {
            return ((BlessingPanel)o).DesInfo;
        }
        static void set_DesInfo_3(ref object o, object v)
        {
            ((BlessingPanel)o).DesInfo = (UnityEngine.UI.Text)v;
        }
        static object get_BtnSelect_4(ref object o)
        {
            return ((BlessingPanel)o).BtnSelect;
        }
        static void set_BtnSelect_4(ref object o, object v)
        {
            ((BlessingPanel)o).BtnSelect = (UnityEngine.GameObject)v;
        }
        static object get_BtnCloseMask_5(ref object o)
        {
            return ((BlessingPanel)o).BtnCloseMask;
        }
        static void set_BtnCloseMask_5(ref object o, object v)
        {
            ((BlessingPanel)o).BtnCloseMask = (UnityEngine.GameObject)v;
        }
    }
}
