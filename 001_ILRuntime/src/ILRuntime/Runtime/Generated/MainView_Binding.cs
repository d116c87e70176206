/*
 * Gives ILRuntime's interpreted code direct read and write access to twenty-six public fields of
 * MainView, without going through reflection at run time. Register looks up each field by name on
 * the MainView type. For each one it hands the app domain a matching pair of static delegates, a
 * getter and a setter, numbered in the order they are registered. Each getter casts the boxed
 * instance to MainView and returns the field as object. Each setter casts both the instance and
 * the incoming value, then assigns the field. The app domain only knows these delegates once
 * Register has run on it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no fields and its constructor does nothing, so all of the work happens in the static
    /// Register and the static accessor pairs.
    /// </summary>
    unsafe class MainView_Binding
    {
        public MainView_Binding()
        {
        }
        
        /// <summary>
        /// Each step reads one FieldInfo, then registers the getter before the setter for that same
        /// FieldInfo. Every field listed here therefore gets both directions.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to fields MainView declares itself, so a public field
            // inherited from a base class would not be found by name. Public excludes private and
            // protected fields, and Instance plus Static lets either kind match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::MainView);

            // Every lookup reuses the same local, so the two registrations right after it always
            // receive the FieldInfo just found. The name match is exact and case-sensitive,
            // because IgnoreCase is not in the flags.
            field = type.GetField("ObjMaskAll", flag);
            // The numeric suffix only keeps the accessor names apart and follows registration
            // order, from ObjMaskAll as 0 to ObjTreasure2 as 25.
            app.RegisterCLRFieldGetter(field, get_ObjMaskAll_0);
            app.RegisterCLRFieldSetter(field, set_ObjMaskAll_0);
            field = type.GetField("BtnGoStage", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGoStage_1);
            app.RegisterCLRFieldSetter(field, set_BtnGoStage_1);
            // TabModels is the only collection field. The setter stores the List reference it is
            // given, and the getter returns that same list, so a script that adds to the returned
            // list changes MainView's own list.
            field = type.GetField("TabModels", flag);
            app.RegisterCLRFieldGetter(field, get_TabModels_2);
            app.RegisterCLRFieldSetter(field, set_TabModels_2);
            field = type.GetField("BtnTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_BtnTreasure_3);
            app.RegisterCLRFieldSetter(field, set_BtnTreasure_3);
            field = type.GetField("BtnGoShop", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGoShop_4);
            app.RegisterCLRFieldSetter(field, set_BtnGoShop_4);
            field = type.GetField("BtnTreasureShop", flag);
            app.RegisterCLRFieldGetter(field, get_BtnTreasureShop_5);
            app.RegisterCLRFieldSetter(field, set_BtnTreasureShop_5);
            field = type.GetField("BtnCastle", flag);
            app.RegisterCLRFieldGetter(field, get_BtnCastle_6);
            app.RegisterCLRFieldSetter(field, set_BtnCastle_6);
            // SpineControl is the one field typed as a game class, MainViewSpineControl, rather
            // than a Unity type, and its setter casts to that class.
            field = type.GetField("SpineControl", flag);
            app.RegisterCLRFieldGetter(field, get_SpineControl_7);
            app.RegisterCLRFieldSetter(field, set_SpineControl_7);
            // DesTimeDown, DesPower, DesCoin, DesDiamond and DesTreasureTimeCounter are
            // UnityEngine.UI.Text fields. Apart from these, TabModels and SpineControl, every
            // field is a GameObject.
            field = type.GetField("DesTimeDown", flag);
            app.RegisterCLRFieldGetter(field, get_DesTimeDown_8);
            app.RegisterCLRFieldSetter(field, set_DesTimeDown_8);
            field = type.GetField("DesPower", flag);
            app.RegisterCLRFieldGetter(field, get_DesPower_9);
            app.RegisterCLRFieldSetter(field, set_DesPower_9);
            field = type.GetField("ObjTipHero", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipHero_10);
            app.RegisterCLRFieldSetter(field, set_ObjTipHero_10);
            field = type.GetField("ObjTipTask", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipTask_11);
            app.RegisterCLRFieldSetter(field, set_ObjTipTask_11);
            field = type.GetField("ObjTipFriend", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipFriend_12);
            app.RegisterCLRFieldSetter(field, set_ObjTipFriend_12);
            field = type.GetField("ObjTipSetting", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipSetting_13);
            app.RegisterCLRFieldSetter(field, set_ObjTipSetting_13);
            field = type.GetField("DesCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCoin_14);
            app.RegisterCLRFieldSetter(field, set_DesCoin_14);
            field = type.GetField("DesDiamond", flag);
            app.RegisterCLRFieldGetter(field, get_DesDiamond_15);
            app.RegisterCLRFieldSetter(field, set_DesDiamond_15);
            field = type.GetField("BtnFriend", flag);
            app.RegisterCLRFieldGetter(field, get_BtnFriend_16);
            app.RegisterCLRFieldSetter(field, set_BtnFriend_16);
            field = type.GetField("BtnSetting", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSetting_17);
            app.RegisterCLRFieldSetter(field, set_BtnSetting_17);
            field = type.GetField("BtnHero", flag);
            app.RegisterCLRFieldGetter(field, get_BtnHero_18);
            app.RegisterCLRFieldSetter(field, set_BtnHero_18);
            field = type.GetField("BtnRune", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRune_19);
            app.RegisterCLRFieldSetter(field, set_BtnRune_19);
            field = type.GetField("BtnEquip", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEquip_20);
            app.RegisterCLRFieldSetter(field, set_BtnEquip_20);
            field = type.GetField("BtnTask", flag);
            app.RegisterCLRFieldGetter(field, get_BtnTask_21);
            app.RegisterCLRFieldSetter(field, set_BtnTask_21);
            field = type.GetField("ObjTipFreeTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipFreeTreasure_22);
            app.RegisterCLRFieldSetter(field, set_ObjTipFreeTreasure_22);
            field = type.GetField("DesTreasureTimeCounter", flag);
            app.RegisterCLRFieldGetter(field, get_DesTreasureTimeCounter_23);
            app.RegisterCLRFieldSetter(field, set_DesTreasureTimeCounter_23);
            field = type.GetField("ObjTreasure1", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTreasure1_24);
            app.RegisterCLRFieldSetter(field, set_ObjTreasure1_24);
            // ObjTreasure1 and ObjTreasure2 close the list as indices 24 and 25. A field appended
            // here would take index 26 and need its own getter and setter pair below.
            field = type.GetField("ObjTreasure2", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTreasure2_25);
            app.RegisterCLRFieldSetter(field, set_ObjTreasure2_25);
        }

        /// <summary>
        /// Getters take the instance by ref to match the registration signature, but they never
        /// reassign it. The cast throws InvalidCastException if o is not a MainView, and reading
        /// the field throws NullReferenceException if o is null.
        /// </summary>
        static object get_ObjMaskAll_0(ref object o)
        {
            // Returns the stored reference itself, so a field that is still null comes back as
            // null.
            return ((global::MainView)o).ObjMaskAll;
        }

        /// <summary>
        /// Assigning through the cast compiles only because MainView is a reference type, so the
        /// write lands on the object o refers to. A null v is stored as null. A v of another type,
        /// such as a Text, throws InvalidCastException before the field changes.
        /// </summary>
        static void set_ObjMaskAll_0(ref object o, object v)
        {
            ((global::MainView)o).ObjMaskAll = (UnityEngine.GameObject)v;
        }

        static object get_BtnGoStage_1(ref object o)
        {
            return ((global::MainView)o).BtnGoStage;
        }

        static void set_BtnGoStage_1(ref object o, object v)
        {
            ((global::MainView)o).BtnGoStage = (UnityEngine.GameObject)v;
        }

        static object get_TabModels_2(ref object o)
        {
            return ((global::MainView)o).TabModels;
        }

        /// <summary>
        /// The cast must match the generic argument exactly: a List&lt;UnityEngine.Object&gt; or a
        /// GameObject array fails with InvalidCastException, because List&lt;T&gt; is not
        /// covariant.
        /// </summary>
        static void set_TabModels_2(ref object o, object v)
        {
            ((global::MainView)o).TabModels = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }

        static object get_BtnTreasure_3(ref object o)
        {
            return ((global::MainView)o).BtnTreasure;
        }

        static void set_BtnTreasure_3(ref object o, object v)
        {
            ((global::MainView)o).BtnTreasure = (UnityEngine.GameObject)v;
        }

        static object get_BtnGoShop_4(ref object o)
        {
            return ((global::MainView)o).BtnGoShop;
        }

        static void set_BtnGoShop_4(ref object o, object v)
        {
            ((global::MainView)o).BtnGoShop = (UnityEngine.GameObject)v;
        }

        static object get_BtnTreasureShop_5(ref object o)
        {
            return ((global::MainView)o).BtnTreasureShop;
        }

        static void set_BtnTreasureShop_5(ref object o, object v)
        {
            ((global::MainView)o).BtnTreasureShop = (UnityEngine.GameObject)v;
        }

        static object get_BtnCastle_6(ref object o)
        {
            return ((global::MainView)o).BtnCastle;
        }

        static void set_BtnCastle_6(ref object o, object v)
        {
            ((global::MainView)o).BtnCastle = (UnityEngine.GameObject)v;
        }

        static object get_SpineControl_7(ref object o)
        {
            return ((global::MainView)o).SpineControl;
        }

        /// <summary>
        /// Accepts a MainViewSpineControl or any class derived from it, since a reference cast
        /// succeeds for subclasses. A null v clears the field.
        /// </summary>
        static void set_SpineControl_7(ref object o, object v)
        {
            ((global::MainView)o).SpineControl = (MainViewSpineControl)v;
        }

        static object get_DesTimeDown_8(ref object o)
        {
            return ((global::MainView)o).DesTimeDown;
        }

        /// <summary>
        /// Text setters accept a UnityEngine.UI.Text or anything derived from it. Passing the
        /// GameObject that carries the Text fails, because a cast does not look up components.
        /// </summary>
        static void set_DesTimeDown_8(ref object o, object v)
        {
            ((global::MainView)o).DesTimeDown = (UnityEngine.UI.Text)v;
        }

        static object get_DesPower_9(ref object o)
        {
            return ((global::MainView)o).DesPower;
        }

        static void set_DesPower_9(ref object o, object v)
        {
            ((global::MainView)o).DesPower = (UnityEngine.UI.Text)v;
        }

        static object get_ObjTipHero_10(ref object o)
        {
            return ((global::MainView)o).ObjTipHero;
        }

        static void set_ObjTipHero_10(ref object o, object v)
        {
            ((global::MainView)o).ObjTipHero = (UnityEngine.GameObject)v;
        }

        static object get_ObjTipTask_11(ref object o)
        {
            return ((global::MainView)o).ObjTipTask;
        }

        static void set_ObjTipTask_11(ref object o, object v)
        {
            ((global::MainView)o).ObjTipTask = (UnityEngine.GameObject)v;
        }

        static object get_ObjTipFriend_12(ref object o)
        {
            return ((global::MainView)o).ObjTipFriend;
        }

        static void set_ObjTipFriend_12(ref object o, object v)
        {
            ((global::MainView)o).ObjTipFriend = (UnityEngine.GameObject)v;
        }

        static object get_ObjTipSetting_13(ref object o)
        {
            return ((global::MainView)o).ObjTipSetting;
        }

        static void set_ObjTipSetting_13(ref object o, object v)
        {
            ((global::MainView)o).ObjTipSetting = (UnityEngine.GameObject)v;
        }

        static object get_DesCoin_14(ref object o)
        {
            return ((global::MainView)o).DesCoin;
        }

        static void set_DesCoin_14(ref object o, object v)
        {
            ((global::MainView)o).DesCoin = (UnityEngine.UI.Text)v;
        }

        static object get_DesDiamond_15(ref object o)
        {
            return ((global::MainView)o).DesDiamond;
        }

        static void set_DesDiamond_15(ref object o, object v)
        {
            ((global::MainView)o).DesDiamond = (UnityEngine.UI.Text)v;
        }

        static object get_BtnFriend_16(ref object o)
        {
            return ((global::MainView)o).BtnFriend;
        }

        static void set_BtnFriend_16(ref object o, object v)
        {
            ((global::MainView)o).BtnFriend = (UnityEngine.GameObject)v;
        }

        static object get_BtnSetting_17(ref object o)
        {
            return ((global::MainView)o).BtnSetting;
        }

        static void set_BtnSetting_17(ref object o, object v)
        {
            ((global::MainView)o).BtnSetting = (UnityEngine.GameObject)v;
        }

        static object get_BtnHero_18(ref object o)
        {
            return ((global::MainView)o).BtnHero;
        }

        static void set_BtnHero_18(ref object o, object v)
        {
            ((global::MainView)o).BtnHero = (UnityEngine.GameObject)v;
        }

        static object get_BtnRune_19(ref object o)
        {
            return ((global::MainView)o).BtnRune;
        }

        static void set_BtnRune_19(ref object o, object v)
        {
            ((global::MainView)o).BtnRune = (UnityEngine.GameObject)v;
        }

        static object get_BtnEquip_20(ref object o)
        {
            return ((global::MainView)o).BtnEquip;
        }

        static void set_BtnEquip_20(ref object o, object v)
        {
            ((global::MainView)o).BtnEquip = (UnityEngine.GameObject)v;
        }

        static object get_BtnTask_21(ref object o)
        {
            return ((global::MainView)o).BtnTask;
        }

        static void set_BtnTask_21(ref object o, object v)
        {
            ((global::MainView)o).BtnTask = (UnityEngine.GameObject)v;
        }

        static object get_ObjTipFreeTreasure_22(ref object o)
        {
            return ((global::MainView)o).ObjTipFreeTreasure;
        }

        static void set_ObjTipFreeTreasure_22(ref object o, object v)
        {
            ((global::MainView)o).ObjTipFreeTreasure = (UnityEngine.GameObject)v;
        }

        /// <summary>
        /// Returns the Text component, not its string, so a script reads or changes the shown
        /// counter through the object it gets back.
        /// </summary>
        static object get_DesTreasureTimeCounter_23(ref object o)
        {
            return ((global::MainView)o).DesTreasureTimeCounter;
        }

        static void set_DesTreasureTimeCounter_23(ref object o, object v)
        {
            ((global::MainView)o).DesTreasureTimeCounter = (UnityEngine.UI.Text)v;
        }

        static object get_ObjTreasure1_24(ref object o)
        {
            return ((global::MainView)o).ObjTreasure1;
        }

        static void set_ObjTreasure1_24(ref object o, object v)
        {
            ((global::MainView)o).ObjTreasure1 = (UnityEngine.GameObject)v;
        }

        static object get_ObjTreasure2_25(ref object o)
        {
            return ((global::MainView)o).ObjTreasure2;
        }

        /// <summary>
        /// The last setter. Like every setter here, it returns nothing and reports failure only
        /// through the exception its casts throw.
        /// </summary>
        static void set_ObjTreasure2_25(ref object o, object v)
        {
            ((global::MainView)o).ObjTreasure2 = (UnityEngine.GameObject)v;
        }
    }
}
