/*
 * Connects the interpreter's field access to the public fields of the TreasureBuyView component.
 * Register looks up each field by name through reflection once and gives the ILRuntime AppDomain a
 * pair of static delegates for it. After that, reads and writes from interpreted code run those
 * delegates. They cast the boxed target to TreasureBuyView and read or assign the field directly,
 * so no reflection is needed per access. The eighteen fields hold UI Text and Image references,
 * GameObjects and lists of GameObjects, and each setter casts the incoming object to that field's
 * exact type.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;
using UnityEngine;

namespace ILRuntime.Runtime.Generated
{
    unsafe class TreasureBuyView_Binding
    {
        /// <summary>
        /// The delegates exist in a domain only after this has run on it. The field names are plain
        /// strings matched exactly and case-sensitively by GetField, so renaming a field on
        /// TreasureBuyView means changing the matching string here as well.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to fields declared on TreasureBuyView itself, so a field
            // inherited from a base class would not be found by these names. Public with both
            // Static and Instance covers either kind of public field.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type[] args;
            // Every lookup below resolves against this one type, and the casts in the getters and
            // setters use the same type, so the two must stay in step.
            Type type = typeof(global::TreasureBuyView);

            // Each field takes the same three steps: look it up, register its getter, then
            // register its setter, both keyed by the same FieldInfo. The numeric suffix on the
            // delegate names counts the fields from 0 to 17, giving 36 delegates in all.
            field = type.GetField("DesBuyMoney", flag);
            app.RegisterCLRFieldGetter(field, get_DesBuyMoney_0);
            app.RegisterCLRFieldSetter(field, set_DesBuyMoney_0);
            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_1);
            app.RegisterCLRFieldSetter(field, set_DesInfo_1);
            // TabBtns, like TabBtns2 and Items below, is a List of GameObjects, so its delegates
            // pass the list reference itself between interpreter and view.
            field = type.GetField("TabBtns", flag);
            app.RegisterCLRFieldGetter(field, get_TabBtns_2);
            app.RegisterCLRFieldSetter(field, set_TabBtns_2);
            field = type.GetField("ObjArrow", flag);
            app.RegisterCLRFieldGetter(field, get_ObjArrow_3);
            app.RegisterCLRFieldSetter(field, set_ObjArrow_3);
            field = type.GetField("ImageTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_ImageTreasure_4);
            app.RegisterCLRFieldSetter(field, set_ImageTreasure_4);
            field = type.GetField("DesTreasureName", flag);
            app.RegisterCLRFieldGetter(field, get_DesTreasureName_5);
            app.RegisterCLRFieldSetter(field, set_DesTreasureName_5);
            field = type.GetField("DesContent", flag);
            app.RegisterCLRFieldGetter(field, get_DesContent_6);
            app.RegisterCLRFieldSetter(field, set_DesContent_6);
            field = type.GetField("DesLimitName", flag);
            app.RegisterCLRFieldGetter(field, get_DesLimitName_7);
            app.RegisterCLRFieldSetter(field, set_DesLimitName_7);
            field = type.GetField("DesLimitInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesLimitInfo_8);
            app.RegisterCLRFieldSetter(field, set_DesLimitInfo_8);
            field = type.GetField("PanelNormal", flag);
            app.RegisterCLRFieldGetter(field, get_PanelNormal_9);
            app.RegisterCLRFieldSetter(field, set_PanelNormal_9);
            field = type.GetField("PanelLimit", flag);
            app.RegisterCLRFieldGetter(field, get_PanelLimit_10);
            app.RegisterCLRFieldSetter(field, set_PanelLimit_10);
            field = type.GetField("DesRareEquip", flag);
            app.RegisterCLRFieldGetter(field, get_DesRareEquip_11);
            app.RegisterCLRFieldSetter(field, set_DesRareEquip_11);
            field = type.GetField("DesRareRune", flag);
            app.RegisterCLRFieldGetter(field, get_DesRareRune_12);
            app.RegisterCLRFieldSetter(field, set_DesRareRune_12);
            field = type.GetField("DesRareHero", flag);
            app.RegisterCLRFieldGetter(field, get_DesRareHero_13);
            app.RegisterCLRFieldSetter(field, set_DesRareHero_13);
            field = type.GetField("TabBtns2", flag);
            app.RegisterCLRFieldGetter(field, get_TabBtns2_14);
            app.RegisterCLRFieldSetter(field, set_TabBtns2_14);
            field = type.GetField("PanelTab2", flag);
            app.RegisterCLRFieldGetter(field, get_PanelTab2_15);
            app.RegisterCLRFieldSetter(field, set_PanelTab2_15);
            field = type.GetField("BtnLimitBuy", flag);
            app.RegisterCLRFieldGetter(field, get_BtnLimitBuy_16);
            app.RegisterCLRFieldSetter(field, set_BtnLimitBuy_16);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_17);
            app.RegisterCLRFieldSetter(field, set_Items_17);


        }



        /// <summary>
        /// Getters receive the target as an object. The cast throws InvalidCastException if
        /// anything other than a TreasureBuyView is passed, and the field value is handed back
        /// typed as object.
        /// </summary>
        static object get_DesBuyMoney_0(ref object o)
        {
            return ((global::TreasureBuyView)o).DesBuyMoney;
        }
        /// <summary>
        /// Setters cast the incoming value to the field's declared type before assigning. A null
        /// passes the cast and clears the field, while a value of another type throws
        /// InvalidCastException and leaves the field unchanged.
        /// </summary>
        static void set_DesBuyMoney_0(ref object o, object v)
        {
            ((global::TreasureBuyView)o).DesBuyMoney = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesInfo_1(ref object o)
        {
            return ((global::TreasureBuyView)o).DesInfo;
        }
        static void set_DesInfo_1(ref object o, object v)
        {
            ((global::TreasureBuyView)o).DesInfo = (global::UnityEngine.UI.Text)v;
        }
        static object get_TabBtns_2(ref object o)
        {
            return ((global::TreasureBuyView)o).TabBtns;
        }
        /// <summary>
        /// The cast needs a List&lt;GameObject&gt; or a subclass of it, so another collection, such
        /// as a GameObject array, fails with InvalidCastException.
        /// </summary>
        static void set_TabBtns_2(ref object o, object v)
        {
            ((global::TreasureBuyView)o).TabBtns = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_ObjArrow_3(ref object o)
        {
            return ((global::TreasureBuyView)o).ObjArrow;
        }
        static void set_ObjArrow_3(ref object o, object v)
        {
            ((global::TreasureBuyView)o).ObjArrow = (global::UnityEngine.GameObject)v;
        }
        static object get_ImageTreasure_4(ref object o)
        {
            return ((global::TreasureBuyView)o).ImageTreasure;
        }
        /// <summary>
        /// Only a UI Image is accepted. A Text, although both derive from Graphic, fails the cast
        /// and throws.
        /// </summary>
        static void set_ImageTreasure_4(ref object o, object v)
        {
            ((global::TreasureBuyView)o).ImageTreasure = (global::UnityEngine.UI.Image)v;
        }
        static object get_DesTreasureName_5(ref object o)
        {
            return ((global::TreasureBuyView)o).DesTreasureName;
        }
        static void set_DesTreasureName_5(ref object o, object v)
        {
            ((global::TreasureBuyView)o).DesTreasureName = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesContent_6(ref object o)
        {
            return ((global::TreasureBuyView)o).DesContent;
        }
        static void set_DesContent_6(ref object o, object v)
        {
            ((global::TreasureBuyView)o).DesContent = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesLimitName_7(ref object o)
        {
            return ((global::TreasureBuyView)o).DesLimitName;
        }
        static void set_DesLimitName_7(ref object o, object v)
        {
            ((global::TreasureBuyView)o).DesLimitName = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesLimitInfo_8(ref object o)
        {
            return ((global::TreasureBuyView)o).DesLimitInfo;
        }
        static void set_DesLimitInfo_8(ref object o, object v)
        {
            ((global::TreasureBuyView)o).DesLimitInfo = (global::UnityEngine.UI.Text)v;
        }
        static object get_PanelNormal_9(ref object o)
        {
            return ((global::TreasureBuyView)o).PanelNormal;
        }
        static void set_PanelNormal_9(ref object o, object v)
        {
            ((global::TreasureBuyView)o).PanelNormal = (global::UnityEngine.GameObject)v;
        }
        static object get_PanelLimit_10(ref object o)
        {
            return ((global::TreasureBuyView)o).PanelLimit;
        }
        static void set_PanelLimit_10(ref object o, object v)
        {
            ((global::TreasureBuyView)o).PanelLimit = (global::UnityEngine.GameObject)v;
        }
        static object get_DesRareEquip_11(ref object o)
        {
            return ((global::TreasureBuyView)o).DesRareEquip;
        }
        static void set_DesRareEquip_11(ref object o, object v)
        {
            ((global::TreasureBuyView)o).DesRareEquip = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesRareRune_12(ref object o)
        {
            return ((global::TreasureBuyView)o).DesRareRune;
        }
        static void set_DesRareRune_12(ref object o, object v)
        {
            ((global::TreasureBuyView)o).DesRareRune = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesRareHero_13(ref object o)
        {
            return ((global::TreasureBuyView)o).DesRareHero;
        }
        static void set_DesRareHero_13(ref object o, object v)
        {
            ((global::TreasureBuyView)o).DesRareHero = (global::UnityEngine.UI.Text)v;
        }
        static object get_TabBtns2_14(ref object o)
        {
            return ((global::TreasureBuyView)o).TabBtns2;
        }
        static void set_TabBtns2_14(ref object o, object v)
        {
            ((global::TreasureBuyView)o).TabBtns2 = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_PanelTab2_15(ref object o)
        {
            return ((global::TreasureBuyView)o).PanelTab2;
        }
        static void set_PanelTab2_15(ref object o, object v)
        {
            ((global::TreasureBuyView)o).PanelTab2 = (global::UnityEngine.GameObject)v;
        }
        static object get_BtnLimitBuy_16(ref object o)
        {
            return ((global::TreasureBuyView)o).BtnLimitBuy;
        }
        static void set_BtnLimitBuy_16(ref object o, object v)
        {
            ((global::TreasureBuyView)o).BtnLimitBuy = (global::UnityEngine.GameObject)v;
        }
        /// <summary>
        /// Returns the view's own list reference, so any element changes the caller makes show up
        /// in the view's Items field.
        /// </summary>
        static object get_Items_17(ref object o)
        {
            return ((global::TreasureBuyView)o).Items;
        }
        /// <summary>
        /// Replaces the whole list reference rather than copying elements, so the view and the
        /// caller then share the same list object.
        /// </summary>
        static void set_Items_17(ref object o, object v)
        {
            ((global::TreasureBuyView)o).Items = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
    }
}
