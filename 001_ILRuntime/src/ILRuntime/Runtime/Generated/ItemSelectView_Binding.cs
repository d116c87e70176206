/*
 * Exposes nineteen fields of ItemSelectView to ILRuntime-interpreted code by registering a getter
 * and a setter delegate for each one with the AppDomain. Register looks each field up by name and
 * pairs it with two static methods, and the interpreter calls those methods when script code reads
 * or writes that field. Each getter casts the owner object to ItemSelectView and returns the field
 * as object. Each setter casts the owner and the incoming value back to their declared types. The
 * delegates are in place only once Register has run on the AppDomain.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>
    /// Keeps no state of its own; every member is static and acts only on the object it is handed.
    /// </summary>
    unsafe class ItemSelectView_Binding
    {
        /// <summary>
        /// Name strings and delegates are paired by hand, so if a field in ItemSelectView is
        /// renamed, GetField returns null for the old name.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits each lookup to fields declared on ItemSelectView itself, so a
            // field inherited from a base class would not be found; the other flags admit public,
            // non-public, instance and static fields.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ItemSelectView);

            // Each FieldInfo is fetched once, and both accessors are registered against it before
            // the variable is reused for the next field.
            field = type.GetField("StrEquipType", flag);
            app.RegisterCLRFieldGetter(field, get_StrEquipType_0);
            app.RegisterCLRFieldSetter(field, set_StrEquipType_0);
            field = type.GetField("IndexEquip", flag);
            app.RegisterCLRFieldGetter(field, get_IndexEquip_1);
            app.RegisterCLRFieldSetter(field, set_IndexEquip_1);
            field = type.GetField("IndexRune", flag);
            app.RegisterCLRFieldGetter(field, get_IndexRune_2);
            app.RegisterCLRFieldSetter(field, set_IndexRune_2);
            // CurItem and ReplaceItem both hold SelectViewItem references, and their accessor
            // pairs differ only in which field they touch.
            field = type.GetField("CurItem", flag);
            app.RegisterCLRFieldGetter(field, get_CurItem_3);
            app.RegisterCLRFieldSetter(field, set_CurItem_3);
            field = type.GetField("DesTitle", flag);
            app.RegisterCLRFieldGetter(field, get_DesTitle_4);
            app.RegisterCLRFieldSetter(field, set_DesTitle_4);
            field = type.GetField("ReplaceItem", flag);
            app.RegisterCLRFieldGetter(field, get_ReplaceItem_5);
            app.RegisterCLRFieldSetter(field, set_ReplaceItem_5);
            field = type.GetField("DesTipTpye", flag);
            app.RegisterCLRFieldGetter(field, get_DesTipTpye_6);
            app.RegisterCLRFieldSetter(field, set_DesTipTpye_6);
            field = type.GetField("DesTipRune", flag);
            app.RegisterCLRFieldGetter(field, get_DesTipRune_7);
            app.RegisterCLRFieldSetter(field, set_DesTipRune_7);
            field = type.GetField("BtnUnEquip", flag);
            app.RegisterCLRFieldGetter(field, get_BtnUnEquip_8);
            app.RegisterCLRFieldSetter(field, set_BtnUnEquip_8);
            field = type.GetField("BagCurPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagCurPage_9);
            app.RegisterCLRFieldSetter(field, set_BagCurPage_9);
            field = type.GetField("BagMgr", flag);
            app.RegisterCLRFieldGetter(field, get_BagMgr_10);
            app.RegisterCLRFieldSetter(field, set_BagMgr_10);
            field = type.GetField("BagMaxPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagMaxPage_11);
            app.RegisterCLRFieldSetter(field, set_BagMaxPage_11);
            field = type.GetField("StrRuneType", flag);
            app.RegisterCLRFieldGetter(field, get_StrRuneType_12);
            app.RegisterCLRFieldSetter(field, set_StrRuneType_12);
            // The list field is registered like the scalar ones; its delegates move the list
            // reference, not its items.
            field = type.GetField("AllObjUpDown", flag);
            app.RegisterCLRFieldGetter(field, get_AllObjUpDown_13);
            app.RegisterCLRFieldSetter(field, set_AllObjUpDown_13);
            field = type.GetField("ObjAtk", flag);
            app.RegisterCLRFieldGetter(field, get_ObjAtk_14);
            app.RegisterCLRFieldSetter(field, set_ObjAtk_14);
            field = type.GetField("ObjDef", flag);
            app.RegisterCLRFieldGetter(field, get_ObjDef_15);
            app.RegisterCLRFieldSetter(field, set_ObjDef_15);
            field = type.GetField("ObjSpd", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSpd_16);
            app.RegisterCLRFieldSetter(field, set_ObjSpd_16);
            field = type.GetField("ObjMag", flag);
            app.RegisterCLRFieldGetter(field, get_ObjMag_17);
            app.RegisterCLRFieldSetter(field, set_ObjMag_17);
            field = type.GetField("BtnEquip", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEquip_18);
            app.RegisterCLRFieldSetter(field, set_BtnEquip_18);
        }


        /// <summary>
        /// The cast throws InvalidCastException if the owner is not an ItemSelectView, and a null
        /// owner fails on the field read with NullReferenceException.
        /// </summary>
        static object get_StrEquipType_0(ref object o)
        {
            return ((global::ItemSelectView)o).StrEquipType;
        }
        /// <summary>
        /// A null value is stored as a null string; a value of any type other than string throws
        /// InvalidCastException.
        /// </summary>
        static void set_StrEquipType_0(ref object o, object v)
        {
            ((global::ItemSelectView)o).StrEquipType = (System.String)v;
        }
        /// <summary>
        /// The int is boxed into a new object on every read.
        /// </summary>
        static object get_IndexEquip_1(ref object o)
        {
            return ((global::ItemSelectView)o).IndexEquip;
        }
        /// <summary>
        /// The cast unboxes, so it needs exactly a boxed int: a null value throws
        /// NullReferenceException, and a boxed long such as 5L throws InvalidCastException instead
        /// of being converted.
        /// </summary>
        static void set_IndexEquip_1(ref object o, object v)
        {
            ((global::ItemSelectView)o).IndexEquip = (System.Int32)v;
        }
        static object get_IndexRune_2(ref object o)
        {
            return ((global::ItemSelectView)o).IndexRune;
        }
        static void set_IndexRune_2(ref object o, object v)
        {
            ((global::ItemSelectView)o).IndexRune = (System.Int32)v;
        }
        static object get_CurItem_3(ref object o)
        {
            return ((global::ItemSelectView)o).CurItem;
        }
        static void set_CurItem_3(ref object o, object v)
        {
            ((global::ItemSelectView)o).CurItem = (global::SelectViewItem)v;
        }
        /// <summary>
        /// Returns the stored Text reference itself, so script code edits the same component the
        /// view holds.
        /// </summary>
        static object get_DesTitle_4(ref object o)
        {
            return ((global::ItemSelectView)o).DesTitle;
        }
        /// <summary>
        /// Any Text or a null is accepted, and the field is simply overwritten.
        /// </summary>
        static void set_DesTitle_4(ref object o, object v)
        {
            ((global::ItemSelectView)o).DesTitle = (UnityEngine.UI.Text)v;
        }
        static object get_ReplaceItem_5(ref object o)
        {
            return ((global::ItemSelectView)o).ReplaceItem;
        }
        static void set_ReplaceItem_5(ref object o, object v)
        {
            ((global::ItemSelectView)o).ReplaceItem = (global::SelectViewItem)v;
        }
        static object get_DesTipTpye_6(ref object o)
        {
            return ((global::ItemSelectView)o).DesTipTpye;
        }
        static void set_DesTipTpye_6(ref object o, object v)
        {
            ((global::ItemSelectView)o).DesTipTpye = (UnityEngine.UI.Text)v;
        }
        static object get_DesTipRune_7(ref object o)
        {
            return ((global::ItemSelectView)o).DesTipRune;
        }
        static void set_DesTipRune_7(ref object o, object v)
        {
            ((global::ItemSelectView)o).DesTipRune = (UnityEngine.UI.Text)v;
        }
        static object get_BtnUnEquip_8(ref object o)
        {
            return ((global::ItemSelectView)o).BtnUnEquip;
        }
        /// <summary>
        /// Replaces the button GameObject reference only; the old object is neither destroyed nor
        /// deactivated here.
        /// </summary>
        static void set_BtnUnEquip_8(ref object o, object v)
        {
            ((global::ItemSelectView)o).BtnUnEquip = (UnityEngine.GameObject)v;
        }
        static object get_BagCurPage_9(ref object o)
        {
            return ((global::ItemSelectView)o).BagCurPage;
        }
        /// <summary>
        /// Same unboxing rule as IndexEquip: only a boxed int is accepted.
        /// </summary>
        static void set_BagCurPage_9(ref object o, object v)
        {
            ((global::ItemSelectView)o).BagCurPage = (System.Int32)v;
        }
        static object get_BagMgr_10(ref object o)
        {
            return ((global::ItemSelectView)o).BagMgr;
        }
        /// <summary>
        /// Overwrites the view's BagMgr reference and leaves the previous manager object as it was.
        /// </summary>
        static void set_BagMgr_10(ref object o, object v)
        {
            ((global::ItemSelectView)o).BagMgr = (global::BagMgr)v;
        }
        static object get_BagMaxPage_11(ref object o)
        {
            return ((global::ItemSelectView)o).BagMaxPage;
        }
        static void set_BagMaxPage_11(ref object o, object v)
        {
            ((global::ItemSelectView)o).BagMaxPage = (System.Int32)v;
        }
        static object get_StrRuneType_12(ref object o)
        {
            return ((global::ItemSelectView)o).StrRuneType;
        }
        static void set_StrRuneType_12(ref object o, object v)
        {
            ((global::ItemSelectView)o).StrRuneType = (System.String)v;
        }
        /// <summary>
        /// Because the list itself is returned, items the script adds or removes change the view's
        /// own list.
        /// </summary>
        static object get_AllObjUpDown_13(ref object o)
        {
            return ((global::ItemSelectView)o).AllObjUpDown;
        }
        /// <summary>
        /// Swaps in a whole new list reference, which may be null; the old list is not copied or
        /// cleared.
        /// </summary>
        static void set_AllObjUpDown_13(ref object o, object v)
        {
            ((global::ItemSelectView)o).AllObjUpDown = (System.Collections.Generic.List<UnityEngine.UI.Image>)v;
        }
        static object get_ObjAtk_14(ref object o)
        {
            return ((global::ItemSelectView)o).ObjAtk;
        }
        /// <summary>
        /// ObjAtk, ObjDef, ObjSpd and ObjMag each take an Image, with the same cast rules as the
        /// other UI fields.
        /// </summary>
        static void set_ObjAtk_14(ref object o, object v)
        {
            ((global::ItemSelectView)o).ObjAtk = (UnityEngine.UI.Image)v;
        }
        static object get_ObjDef_15(ref object o)
        {
            return ((global::ItemSelectView)o).ObjDef;
        }
        static void set_ObjDef_15(ref object o, object v)
        {
            ((global::ItemSelectView)o).ObjDef = (UnityEngine.UI.Image)v;
        }
        static object get_ObjSpd_16(ref object o)
        {
            return ((global::ItemSelectView)o).ObjSpd;
        }
        static void set_ObjSpd_16(ref object o, object v)
        {
            ((global::ItemSelectView)o).ObjSpd = (UnityEngine.UI.Image)v;
        }
        static object get_ObjMag_17(ref object o)
        {
            return ((global::ItemSelectView)o).ObjMag;
        }
        static void set_ObjMag_17(ref object o, object v)
        {
            ((global::ItemSelectView)o).ObjMag = (UnityEngine.UI.Image)v;
        }
        static object get_BtnEquip_18(ref object o)
        {
            return ((global::ItemSelectView)o).BtnEquip;
        }
        /// <summary>
        /// BtnEquip is the last of the nineteen pairs, and its suffix 18 matches its place in
        /// Register.
        /// </summary>
        static void set_BtnEquip_18(ref object o, object v)
        {
            ((global::ItemSelectView)o).BtnEquip = (UnityEngine.GameObject)v;
        }
    }
}
