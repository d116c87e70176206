/*
 * Exposes seventeen public fields of the CLR type TavernView to the ILRuntime interpreter.
 * Register looks each field up by name and registers a static getter and setter for it, so that
 * interpreted code reads and writes the field through these delegates. Each stub receives the
 * owning instance as an object, casts it to TavernView and touches exactly one field. Setters also
 * cast the incoming value to the field's declared type, so a value of the wrong type fails at the
 * cast instead of being converted.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class TavernView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Because of DeclaredOnly, only fields declared on TavernView itself are found. A
            // field with one of these names inherited from a base class would not be looked up.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::TavernView);

            // Registration order matches the numeric suffix on the stubs, from CurPage at 0 to
            // BtnLastPage at 16. Each field gets its getter registered before its setter.
            field = type.GetField("CurPage", flag);
            app.RegisterCLRFieldGetter(field, get_CurPage_0);
            app.RegisterCLRFieldSetter(field, set_CurPage_0);
            field = type.GetField("MaxPage", flag);
            app.RegisterCLRFieldGetter(field, get_MaxPage_1);
            app.RegisterCLRFieldSetter(field, set_MaxPage_1);
            field = type.GetField("DesPage", flag);
            app.RegisterCLRFieldGetter(field, get_DesPage_2);
            app.RegisterCLRFieldSetter(field, set_DesPage_2);
            // Items holds TavernViewItem objects, whose own members are bound by
            // TavernViewItem_Binding. Reading this field returns the list reference itself, so
            // changes made through it act on the same list that the view holds.
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_3);
            app.RegisterCLRFieldSetter(field, set_Items_3);
            field = type.GetField("CurSelectItem", flag);
            app.RegisterCLRFieldGetter(field, get_CurSelectItem_4);
            app.RegisterCLRFieldSetter(field, set_CurSelectItem_4);
            field = type.GetField("ObjSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelect_5);
            app.RegisterCLRFieldSetter(field, set_ObjSelect_5);
            field = type.GetField("DesBossJianJie", flag);
            app.RegisterCLRFieldGetter(field, get_DesBossJianJie_6);
            app.RegisterCLRFieldSetter(field, set_DesBossJianJie_6);
            field = type.GetField("WinCountStar", flag);
            app.RegisterCLRFieldGetter(field, get_WinCountStar_7);
            app.RegisterCLRFieldSetter(field, set_WinCountStar_7);
            field = type.GetField("ImageTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_ImageTreasure_8);
            app.RegisterCLRFieldSetter(field, set_ImageTreasure_8);
            field = type.GetField("ObjCurTip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjCurTip_9);
            app.RegisterCLRFieldSetter(field, set_ObjCurTip_9);
            field = type.GetField("RankItemBoss", flag);
            app.RegisterCLRFieldGetter(field, get_RankItemBoss_10);
            app.RegisterCLRFieldSetter(field, set_RankItemBoss_10);
            field = type.GetField("BtnRankBoss", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRankBoss_11);
            app.RegisterCLRFieldSetter(field, set_BtnRankBoss_11);
            field = type.GetField("BtnGetTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGetTreasure_12);
            app.RegisterCLRFieldSetter(field, set_BtnGetTreasure_12);
            field = type.GetField("BtnRankScore", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRankScore_13);
            app.RegisterCLRFieldSetter(field, set_BtnRankScore_13);
            field = type.GetField("BtnSelect", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSelect_14);
            app.RegisterCLRFieldSetter(field, set_BtnSelect_14);
            field = type.GetField("BtnNextPage", flag);
            app.RegisterCLRFieldGetter(field, get_BtnNextPage_15);
            app.RegisterCLRFieldSetter(field, set_BtnNextPage_15);
            field = type.GetField("BtnLastPage", flag);
            app.RegisterCLRFieldGetter(field, get_BtnLastPage_16);
            app.RegisterCLRFieldSetter(field, set_BtnLastPage_16);


        }



        /// <summary>
        /// Getters for int fields box the value. For example, a CurPage of 3 comes back as a boxed
        /// Int32 3, and changing that boxed copy does not change the field.
        /// </summary>
        static object get_CurPage_0(ref object o)
        {
            return ((global::TavernView)o).CurPage;
        }
        /// <summary>
        /// The setter unboxes with (System.Int32), so v must be a boxed Int32. A boxed long or
        /// short throws InvalidCastException instead of being converted, and a null v throws
        /// NullReferenceException.
        /// </summary>
        static void set_CurPage_0(ref object o, object v)
        {
            ((global::TavernView)o).CurPage = (System.Int32)v;
        }
        static object get_MaxPage_1(ref object o)
        {
            return ((global::TavernView)o).MaxPage;
        }
        /// <summary>
        /// MaxPage follows the same unboxing rule as CurPage, and the stub does not compare the two
        /// values.
        /// </summary>
        static void set_MaxPage_1(ref object o, object v)
        {
            ((global::TavernView)o).MaxPage = (System.Int32)v;
        }
        static object get_DesPage_2(ref object o)
        {
            return ((global::TavernView)o).DesPage;
        }
        /// <summary>
        /// Setters for reference-typed fields accept null, which clears the field. A non-null value
        /// of another type throws InvalidCastException.
        /// </summary>
        static void set_DesPage_2(ref object o, object v)
        {
            ((global::TavernView)o).DesPage = (UnityEngine.UI.Text)v;
        }
        static object get_Items_3(ref object o)
        {
            return ((global::TavernView)o).Items;
        }
        /// <summary>
        /// Generic lists are invariant, so only a List&lt;TavernViewItem&gt; passes this cast. A
        /// list with any other element type fails, even if its elements would fit.
        /// </summary>
        static void set_Items_3(ref object o, object v)
        {
            ((global::TavernView)o).Items = (System.Collections.Generic.List<global::TavernViewItem>)v;
        }
        static object get_CurSelectItem_4(ref object o)
        {
            return ((global::TavernView)o).CurSelectItem;
        }
        /// <summary>
        /// The setter stores whatever TavernViewItem it is given and does not check that it is one
        /// of the entries in Items.
        /// </summary>
        static void set_CurSelectItem_4(ref object o, object v)
        {
            ((global::TavernView)o).CurSelectItem = (global::TavernViewItem)v;
        }
        static object get_ObjSelect_5(ref object o)
        {
            return ((global::TavernView)o).ObjSelect;
        }
        static void set_ObjSelect_5(ref object o, object v)
        {
            ((global::TavernView)o).ObjSelect = (UnityEngine.GameObject)v;
        }
        static object get_DesBossJianJie_6(ref object o)
        {
            return ((global::TavernView)o).DesBossJianJie;
        }
        static void set_DesBossJianJie_6(ref object o, object v)
        {
            ((global::TavernView)o).DesBossJianJie = (UnityEngine.UI.Text)v;
        }
        static object get_WinCountStar_7(ref object o)
        {
            return ((global::TavernView)o).WinCountStar;
        }
        /// <summary>
        /// WinCountStar must be exactly a List&lt;UnityEngine.GameObject&gt;, following the same
        /// invariance rule as Items.
        /// </summary>
        static void set_WinCountStar_7(ref object o, object v)
        {
            ((global::TavernView)o).WinCountStar = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_ImageTreasure_8(ref object o)
        {
            return ((global::TavernView)o).ImageTreasure;
        }
        /// <summary>
        /// ImageTreasure holds a single UiSlot, while RankItemBoss below holds a list of UiSlot
        /// objects and needs an exact List&lt;UiSlot&gt;.
        /// </summary>
        static void set_ImageTreasure_8(ref object o, object v)
        {
            ((global::TavernView)o).ImageTreasure = (global::UiSlot)v;
        }
        static object get_ObjCurTip_9(ref object o)
        {
            return ((global::TavernView)o).ObjCurTip;
        }
        static void set_ObjCurTip_9(ref object o, object v)
        {
            ((global::TavernView)o).ObjCurTip = (UnityEngine.GameObject)v;
        }
        static object get_RankItemBoss_10(ref object o)
        {
            return ((global::TavernView)o).RankItemBoss;
        }
        static void set_RankItemBoss_10(ref object o, object v)
        {
            ((global::TavernView)o).RankItemBoss = (System.Collections.Generic.List<global::UiSlot>)v;
        }
        static object get_BtnRankBoss_11(ref object o)
        {
            return ((global::TavernView)o).BtnRankBoss;
        }
        /// <summary>
        /// BtnRankBoss and every button field after it store UnityEngine.GameObject references.
        /// They follow the same null-or-exact-type rule.
        /// </summary>
        static void set_BtnRankBoss_11(ref object o, object v)
        {
            ((global::TavernView)o).BtnRankBoss = (UnityEngine.GameObject)v;
        }
        static object get_BtnGetTreasure_12(ref object o)
        {
            return ((global::TavernView)o).BtnGetTreasure;
        }
        static void set_BtnGetTreasure_12(ref object o, object v)
        {
            ((global::TavernView)o).BtnGetTreasure = (UnityEngine.GameObject)v;
        }
        static object get_BtnRankScore_13(ref object o)
        {
            return ((global::TavernView)o).BtnRankScore;
        }
        static void set_BtnRankScore_13(ref object o, object v)
        {
            ((global::TavernView)o).BtnRankScore = (UnityEngine.GameObject)v;
        }
        static object get_BtnSelect_14(ref object o)
        {
            return ((global::TavernView)o).BtnSelect;
        }
        static void set_BtnSelect_14(ref object o, object v)
        {
            ((global::TavernView)o).BtnSelect = (UnityEngine.GameObject)v;
        }
        static object get_BtnNextPage_15(ref object o)
        {
            return ((global::TavernView)o).BtnNextPage;
        }
        /// <summary>
        /// Each page button is a separate field. Setting BtnNextPage has no effect on BtnLastPage,
        /// CurPage or MaxPage.
        /// </summary>
        static void set_BtnNextPage_15(ref object o, object v)
        {
            ((global::TavernView)o).BtnNextPage = (UnityEngine.GameObject)v;
        }
        static object get_BtnLastPage_16(ref object o)
        {
            return ((global::TavernView)o).BtnLastPage;
        }
        /// <summary>
        /// BtnLastPage is the last field registered, at index 16.
        /// </summary>
        static void set_BtnLastPage_16(ref object o, object v)
        {
            ((global::TavernView)o).BtnLastPage = (UnityEngine.GameObject)v;
        }
    }
}
