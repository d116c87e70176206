/*
 * Registers field getters and setters that let interpreted code read and write six public fields
 * of the BlessingPanel component without reflection. Register fetches each field by name and pairs
 * it with a static getter and setter. Each accessor takes the owning object as an untyped
 * reference, casts it to BlessingPanel, and reads or assigns the field, casting the incoming value
 * to the field's declared type.
 */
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
    unsafe class BlessingPanel_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public and Instance cover public instance fields. DeclaredOnly means a field
            // inherited from a base class of BlessingPanel would not be found under that name.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(BlessingPanel);
            field = type.GetField("CanvasGroup", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroup_0);
            app.RegisterCLRFieldSetter(field, set_CanvasGroup_0);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_1);
            app.RegisterCLRFieldSetter(field, set_Items_1);
            field = type.GetField("ObjSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelect_2);
            app.RegisterCLRFieldSetter(field, set_ObjSelect_2);
            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_3);
            app.RegisterCLRFieldSetter(field, set_DesInfo_3);
            field = type.GetField("BtnSelect", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSelect_4);
            app.RegisterCLRFieldSetter(field, set_BtnSelect_4);
            field = type.GetField("BtnCloseMask", flag);
            app.RegisterCLRFieldGetter(field, get_BtnCloseMask_5);
            app.RegisterCLRFieldSetter(field, set_BtnCloseMask_5);


        }



        /// <summary>
        /// o must be a BlessingPanel, or the cast throws InvalidCastException. A null o passes the
        /// cast but then throws NullReferenceException on the field access.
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
        /// The list is stored by reference, so later changes to it from either side are seen by the
        /// panel. A value of any other type fails the cast.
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
