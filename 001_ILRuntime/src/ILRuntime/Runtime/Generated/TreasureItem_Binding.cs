/*
 * Gives the ILRuntime interpreter direct getter and setter delegates for the five public fields of
 * the TreasureItem component: two GameObjects, two UI Images and one UI Text. Register resolves
 * each field by name with reflection once and stores the delegate pair in the AppDomain. Later
 * accesses from interpreted code run these static methods, which cast the target to TreasureItem
 * and any new value to the field's type.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;
using UnityEngine;

namespace ILRuntime.Runtime.Generated
{
    unsafe class TreasureItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // As in TreasureBuyView_Binding, DeclaredOnly means only fields declared on
            // TreasureItem itself are matched, not inherited ones.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type[] args;
            Type type = typeof(global::TreasureItem);

            // There are five lookups in all, with suffixes 0 to 4, giving ten registered
            // delegates.
            field = type.GetField("ObjSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelect_0);
            app.RegisterCLRFieldSetter(field, set_ObjSelect_0);
            field = type.GetField("BtnCheckInfo", flag);
            app.RegisterCLRFieldGetter(field, get_BtnCheckInfo_1);
            app.RegisterCLRFieldSetter(field, set_BtnCheckInfo_1);
            field = type.GetField("ImageActive", flag);
            app.RegisterCLRFieldGetter(field, get_ImageActive_2);
            app.RegisterCLRFieldSetter(field, set_ImageActive_2);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_3);
            app.RegisterCLRFieldSetter(field, set_DesName_3);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_4);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_4);


        }



        /// <summary>
        /// In every getter and setter here, a target that is not a TreasureItem throws
        /// InvalidCastException.
        /// </summary>
        static object get_ObjSelect_0(ref object o)
        {
            return ((global::TreasureItem)o).ObjSelect;
        }
        static void set_ObjSelect_0(ref object o, object v)
        {
            ((global::TreasureItem)o).ObjSelect = (global::UnityEngine.GameObject)v;
        }
        static object get_BtnCheckInfo_1(ref object o)
        {
            return ((global::TreasureItem)o).BtnCheckInfo;
        }
        static void set_BtnCheckInfo_1(ref object o, object v)
        {
            ((global::TreasureItem)o).BtnCheckInfo = (global::UnityEngine.GameObject)v;
        }
        static object get_ImageActive_2(ref object o)
        {
            return ((global::TreasureItem)o).ImageActive;
        }
        static void set_ImageActive_2(ref object o, object v)
        {
            ((global::TreasureItem)o).ImageActive = (global::UnityEngine.UI.Image)v;
        }
        static object get_DesName_3(ref object o)
        {
            return ((global::TreasureItem)o).DesName;
        }
        static void set_DesName_3(ref object o, object v)
        {
            ((global::TreasureItem)o).DesName = (global::UnityEngine.UI.Text)v;
        }
        static object get_ImageIcon_4(ref object o)
        {
            return ((global::TreasureItem)o).ImageIcon;
        }
        /// <summary>
        /// Null clears the icon, while a value that is not an Image throws InvalidCastException
        /// before any assignment.
        /// </summary>
        static void set_ImageIcon_4(ref object o, object v)
        {
            ((global::TreasureItem)o).ImageIcon = (global::UnityEngine.UI.Image)v;
        }
    }
}
