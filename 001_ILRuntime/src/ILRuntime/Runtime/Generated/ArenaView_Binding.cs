/*
 * Registers direct field accessors for ArenaView with the ILRuntime AppDomain, so interpreted code
 * that reads or writes these fields calls a small delegate instead of going through reflection.
 * Register looks up each field by its name, then registers one getter and one setter for it. Each
 * getter receives the boxed target by ref, casts it to ArenaView and returns the field. Each
 * setter casts the incoming value to that field's declared type before storing it. The static
 * accessor methods hold no state, so the only link between them and Register is the FieldInfo each
 * pair is attached to.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    class ArenaView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on ArenaView itself, so inherited
            // fields are not found. NonPublic lets private fields bind as well as public ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ArenaView);
            // Names are matched as exact, case-sensitive strings. If a field on ArenaView is
            // renamed and this string is not, GetField returns null, and that null is what gets
            // passed to both register calls.
            field = type.GetField("CurSelectItem", flag);
            // The getter and setter are registered against the same FieldInfo, so every field
            // handled here is both readable and writable from script code.
            app.RegisterCLRFieldGetter(field, get_CurSelectItem_0);
            app.RegisterCLRFieldSetter(field, set_CurSelectItem_0);
            field = type.GetField("DesTargetMan", flag);
            app.RegisterCLRFieldGetter(field, get_DesTargetMan_1);
            app.RegisterCLRFieldSetter(field, set_DesTargetMan_1);
            field = type.GetField("ObjSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelect_2);
            app.RegisterCLRFieldSetter(field, set_ObjSelect_2);
            // TeamHeroItem is a List<UiSlot>. The getter returns the list reference itself, so
            // script code that adds or removes slots changes the list held by the view.
            field = type.GetField("TeamHeroItem", flag);
            app.RegisterCLRFieldGetter(field, get_TeamHeroItem_3);
            app.RegisterCLRFieldSetter(field, set_TeamHeroItem_3);
            field = type.GetField("DesChallengeCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesChallengeCount_4);
            app.RegisterCLRFieldSetter(field, set_DesChallengeCount_4);
            field = type.GetField("Slider", flag);
            app.RegisterCLRFieldGetter(field, get_Slider_5);
            app.RegisterCLRFieldSetter(field, set_Slider_5);
            field = type.GetField("BtnRefresh", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRefresh_6);
            app.RegisterCLRFieldSetter(field, set_BtnRefresh_6);
            field = type.GetField("DesRefreshCost", flag);
            app.RegisterCLRFieldGetter(field, get_DesRefreshCost_7);
            app.RegisterCLRFieldSetter(field, set_DesRefreshCost_7);
            field = type.GetField("BtnRewards", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRewards_8);
            app.RegisterCLRFieldSetter(field, set_BtnRewards_8);
            field = type.GetField("ImageTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_ImageTreasure_9);
            app.RegisterCLRFieldSetter(field, set_ImageTreasure_9);
            field = type.GetField("ObjGetTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_ObjGetTreasure_10);
            app.RegisterCLRFieldSetter(field, set_ObjGetTreasure_10);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_11);
            app.RegisterCLRFieldSetter(field, set_Items_11);
            field = type.GetField("BtnGoShop", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGoShop_12);
            app.RegisterCLRFieldSetter(field, set_BtnGoShop_12);
            field = type.GetField("BtnRank", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRank_13);
            app.RegisterCLRFieldSetter(field, set_BtnRank_13);
            field = type.GetField("BtnSelect", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSelect_14);
            app.RegisterCLRFieldSetter(field, set_BtnSelect_14);


        }

        /// <summary>
        /// The cast throws InvalidCastException if o is not an ArenaView, and a null o ends in
        /// NullReferenceException when the field is read.
        /// </summary>
        static object get_CurSelectItem_0(ref object o)
        {
            return ((global::ArenaView)o).CurSelectItem;
        }
        /// <summary>
        /// v must be a TavernViewItem, the field's declared type. Any other runtime type makes the
        /// explicit cast throw before anything is stored.
        /// </summary>
        static void set_CurSelectItem_0(ref object o, object v)
        {
            ((global::ArenaView)o).CurSelectItem = (global::TavernViewItem)v;
        }
        static object get_DesTargetMan_1(ref object o)
        {
            return ((global::ArenaView)o).DesTargetMan;
        }
        static void set_DesTargetMan_1(ref object o, object v)
        {
            ((global::ArenaView)o).DesTargetMan = (global::UnityEngine.UI.Text)v;
        }
        static object get_ObjSelect_2(ref object o)
        {
            return ((global::ArenaView)o).ObjSelect;
        }
        static void set_ObjSelect_2(ref object o, object v)
        {
            ((global::ArenaView)o).ObjSelect = (global::UnityEngine.GameObject)v;
        }
        /// <summary>
        /// The getter returns the list reference itself, not a copy of it.
        /// </summary>
        static object get_TeamHeroItem_3(ref object o)
        {
            return ((global::ArenaView)o).TeamHeroItem;
        }
        /// <summary>
        /// The setter replaces the whole list reference. It does not copy elements into the
        /// existing list, so any earlier reference to the old list no longer tracks the view.
        /// </summary>
        static void set_TeamHeroItem_3(ref object o, object v)
        {
            ((global::ArenaView)o).TeamHeroItem = (global::System.Collections.Generic.List<global::UiSlot>)v;
        }
        static object get_DesChallengeCount_4(ref object o)
        {
            return ((global::ArenaView)o).DesChallengeCount;
        }
        static void set_DesChallengeCount_4(ref object o, object v)
        {
            ((global::ArenaView)o).DesChallengeCount = (global::UnityEngine.UI.Text)v;
        }
        static object get_Slider_5(ref object o)
        {
            return ((global::ArenaView)o).Slider;
        }
        static void set_Slider_5(ref object o, object v)
        {
            ((global::ArenaView)o).Slider = (global::UnityEngine.UI.Slider)v;
        }
        static object get_BtnRefresh_6(ref object o)
        {
            return ((global::ArenaView)o).BtnRefresh;
        }
        static void set_BtnRefresh_6(ref object o, object v)
        {
            ((global::ArenaView)o).BtnRefresh = (global::UnityEngine.GameObject)v;
        }
        static object get_DesRefreshCost_7(ref object o)
        {
            return ((global::ArenaView)o).DesRefreshCost;
        }
        static void set_DesRefreshCost_7(ref object o, object v)
        {
            ((global::ArenaView)o).DesRefreshCost = (global::UnityEngine.UI.Text)v;
        }
        static object get_BtnRewards_8(ref object o)
        {
            return ((global::ArenaView)o).BtnRewards;
        }
        /// <summary>
        /// This setter expects a List&lt;TaskTreasureItem&gt;, not a GameObject like the other
        /// Btn-prefixed fields, so script code must pass a list here.
        /// </summary>
        static void set_BtnRewards_8(ref object o, object v)
        {
            ((global::ArenaView)o).BtnRewards = (global::System.Collections.Generic.List<global::TaskTreasureItem>)v;
        }
        static object get_ImageTreasure_9(ref object o)
        {
            return ((global::ArenaView)o).ImageTreasure;
        }
        /// <summary>
        /// ImageTreasure is typed as UiSlot rather than a UI image component, so v must be a UiSlot
        /// for the cast to succeed.
        /// </summary>
        static void set_ImageTreasure_9(ref object o, object v)
        {
            ((global::ArenaView)o).ImageTreasure = (global::UiSlot)v;
        }
        static object get_ObjGetTreasure_10(ref object o)
        {
            return ((global::ArenaView)o).ObjGetTreasure;
        }
        static void set_ObjGetTreasure_10(ref object o, object v)
        {
            ((global::ArenaView)o).ObjGetTreasure = (global::UnityEngine.GameObject)v;
        }
        static object get_Items_11(ref object o)
        {
            return ((global::ArenaView)o).Items;
        }
        /// <summary>
        /// Like the other list fields, Items is swapped by reference. The view then shares the list
        /// with whatever script code supplied it.
        /// </summary>
        static void set_Items_11(ref object o, object v)
        {
            ((global::ArenaView)o).Items = (global::System.Collections.Generic.List<global::TavernViewItem>)v;
        }
        static object get_BtnGoShop_12(ref object o)
        {
            return ((global::ArenaView)o).BtnGoShop;
        }
        static void set_BtnGoShop_12(ref object o, object v)
        {
            ((global::ArenaView)o).BtnGoShop = (global::UnityEngine.GameObject)v;
        }
        static object get_BtnRank_13(ref object o)
        {
            return ((global::ArenaView)o).BtnRank;
        }
        static void set_BtnRank_13(ref object o, object v)
        {
            ((global::ArenaView)o).BtnRank = (global::UnityEngine.GameObject)v;
        }
        /// <summary>
        /// This is the last registered pair. Adding a field means adding both a getter/setter pair
        /// like this one and the matching lines in Register.
        /// </summary>
        static object get_BtnSelect_14(ref object o)
        {
            return ((global::ArenaView)o).BtnSelect;
        }
        static void set_BtnSelect_14(ref object o, object v)
        {
            ((global::ArenaView)o).BtnSelect = (global::UnityEngine.GameObject)v;
        }


    }
}
