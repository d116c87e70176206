/*
 * Lets interpreted ILRuntime script code read and write the public fields of the host
 * `FightWinView` class through direct compiled accessors instead of reflection. `Register` runs
 * once against an `AppDomain`. For each of 30 field names it looks up the `FieldInfo` and pairs it
 * with a static getter and setter defined below. When interpreted code later touches one of those
 * fields, the `AppDomain` can call the matching pair. Each getter casts the boxed instance to
 * `FightWinView` and returns the field. Each setter also casts the incoming value to that field's
 * declared type before storing it.
 */
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no state of its own: every member is static, and the class only supplies delegates
    /// that the `AppDomain` keeps after `Register` returns.
    /// </summary>
    unsafe class FightWinView_Binding
    {
        /// <summary>
        /// Must be called on the `AppDomain` before interpreted code accesses these fields, so that
        /// the registered accessors are in place for those accesses.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // `DeclaredOnly` limits the lookup to fields declared on `FightWinView` itself, so a
            // field inherited from a base class would not be found by these names. `Public`
            // excludes private and protected fields.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            // Every `GetField` call below queries this one type. The accessor methods hard-code
            // the same `FightWinView` cast, so the two must name the same class.
            Type type = typeof(global::FightWinView);

            // `GetField` matches the exact, case-sensitive field name and returns null when
            // nothing matches under `flag`. Renaming a field on `FightWinView` therefore requires
            // changing the string here as well as the accessors below.
            field = type.GetField("DesCoin", flag);
            // Getter and setter are registered against the same `FieldInfo` object, so both
            // directions are keyed to one field. The numeric suffix on each accessor name follows
            // the order of registration, from 0 through 29.
            app.RegisterCLRFieldGetter(field, get_DesCoin_0);
            app.RegisterCLRFieldSetter(field, set_DesCoin_0);
            field = type.GetField("DesExp", flag);
            app.RegisterCLRFieldGetter(field, get_DesExp_1);
            app.RegisterCLRFieldSetter(field, set_DesExp_1);
            field = type.GetField("ObjLostPanel", flag);
            app.RegisterCLRFieldGetter(field, get_ObjLostPanel_2);
            app.RegisterCLRFieldSetter(field, set_ObjLostPanel_2);
            field = type.GetField("DesLostNameP", flag);
            app.RegisterCLRFieldGetter(field, get_DesLostNameP_3);
            app.RegisterCLRFieldSetter(field, set_DesLostNameP_3);
            field = type.GetField("DesLostNameE", flag);
            app.RegisterCLRFieldGetter(field, get_DesLostNameE_4);
            app.RegisterCLRFieldSetter(field, set_DesLostNameE_4);
            field = type.GetField("IconLostE", flag);
            app.RegisterCLRFieldGetter(field, get_IconLostE_5);
            app.RegisterCLRFieldSetter(field, set_IconLostE_5);
            field = type.GetField("IconLostP", flag);
            app.RegisterCLRFieldGetter(field, get_IconLostP_6);
            app.RegisterCLRFieldSetter(field, set_IconLostP_6);
            field = type.GetField("ObjWinPanel", flag);
            app.RegisterCLRFieldGetter(field, get_ObjWinPanel_7);
            app.RegisterCLRFieldSetter(field, set_ObjWinPanel_7);
            // This field holds a collection rather than a single component. The registered getter
            // hands back the list object itself, so interpreted code can add or remove elements
            // without going through the setter.
            field = type.GetField("TreasureItems", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureItems_8);
            app.RegisterCLRFieldSetter(field, set_TreasureItems_8);
            field = type.GetField("CanvasGroupScoreTip", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupScoreTip_9);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupScoreTip_9);
            field = type.GetField("IconPlayer", flag);
            app.RegisterCLRFieldGetter(field, get_IconPlayer_10);
            app.RegisterCLRFieldSetter(field, set_IconPlayer_10);
            field = type.GetField("ObjRoleLvipTip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjRoleLvipTip_11);
            app.RegisterCLRFieldSetter(field, set_ObjRoleLvipTip_11);
            field = type.GetField("DesRoleLv", flag);
            app.RegisterCLRFieldGetter(field, get_DesRoleLv_12);
            app.RegisterCLRFieldSetter(field, set_DesRoleLv_12);
            field = type.GetField("DesNamePlayer", flag);
            app.RegisterCLRFieldGetter(field, get_DesNamePlayer_13);
            app.RegisterCLRFieldSetter(field, set_DesNamePlayer_13);
            field = type.GetField("SliderExp", flag);
            app.RegisterCLRFieldGetter(field, get_SliderExp_14);
            app.RegisterCLRFieldSetter(field, set_SliderExp_14);
            field = type.GetField("DesNameEnemy", flag);
            app.RegisterCLRFieldGetter(field, get_DesNameEnemy_15);
            app.RegisterCLRFieldSetter(field, set_DesNameEnemy_15);
            field = type.GetField("StageStar", flag);
            app.RegisterCLRFieldGetter(field, get_StageStar_16);
            app.RegisterCLRFieldSetter(field, set_StageStar_16);
            field = type.GetField("IconEnemy", flag);
            app.RegisterCLRFieldGetter(field, get_IconEnemy_17);
            app.RegisterCLRFieldSetter(field, set_IconEnemy_17);
            // `RewardItems` and `RewardLostItems` share the same list type but are separate
            // fields, each with its own accessor pair. Swapping the method names between these two
            // registrations would still compile.
            field = type.GetField("RewardItems", flag);
            app.RegisterCLRFieldGetter(field, get_RewardItems_18);
            app.RegisterCLRFieldSetter(field, set_RewardItems_18);
            field = type.GetField("RewardLostItems", flag);
            app.RegisterCLRFieldGetter(field, get_RewardLostItems_19);
            app.RegisterCLRFieldSetter(field, set_RewardLostItems_19);
            field = type.GetField("DesWinScoreTip", flag);
            app.RegisterCLRFieldGetter(field, get_DesWinScoreTip_20);
            app.RegisterCLRFieldSetter(field, set_DesWinScoreTip_20);
            field = type.GetField("DesWinScore", flag);
            app.RegisterCLRFieldGetter(field, get_DesWinScore_21);
            app.RegisterCLRFieldSetter(field, set_DesWinScore_21);
            field = type.GetField("DesLostScoreTip", flag);
            app.RegisterCLRFieldGetter(field, get_DesLostScoreTip_22);
            app.RegisterCLRFieldSetter(field, set_DesLostScoreTip_22);
            field = type.GetField("DesLostScore", flag);
            app.RegisterCLRFieldGetter(field, get_DesLostScore_23);
            app.RegisterCLRFieldSetter(field, set_DesLostScore_23);
            field = type.GetField("BtnAds", flag);
            app.RegisterCLRFieldGetter(field, get_BtnAds_24);
            app.RegisterCLRFieldSetter(field, set_BtnAds_24);
            field = type.GetField("DesExpRole", flag);
            app.RegisterCLRFieldGetter(field, get_DesExpRole_25);
            app.RegisterCLRFieldSetter(field, set_DesExpRole_25);
            field = type.GetField("DesHonor", flag);
            app.RegisterCLRFieldGetter(field, get_DesHonor_26);
            app.RegisterCLRFieldSetter(field, set_DesHonor_26);
            field = type.GetField("FightWinItems", flag);
            app.RegisterCLRFieldGetter(field, get_FightWinItems_27);
            app.RegisterCLRFieldSetter(field, set_FightWinItems_27);
            field = type.GetField("DesRoleTip", flag);
            app.RegisterCLRFieldGetter(field, get_DesRoleTip_28);
            app.RegisterCLRFieldSetter(field, set_DesRoleTip_28);
            // This is the last of the 30 registrations. A new public field on `FightWinView` gets
            // no accessor until a matching lookup, getter and setter are added here.
            field = type.GetField("FxRoleLvup", flag);
            app.RegisterCLRFieldGetter(field, get_FxRoleLvup_29);
            app.RegisterCLRFieldSetter(field, set_FxRoleLvup_29);


        }



        /// <summary>
        /// Every getter has this shape. It casts `o` to `FightWinView` and reads the field. A
        /// non-`FightWinView` object throws `InvalidCastException`. A null `o` passes the cast and
        /// then throws `NullReferenceException` on the field read.
        /// </summary>
        static object get_DesCoin_0(ref object o)
        {
            return ((FightWinView)o).DesCoin;
        }
        /// <summary>
        /// Every setter has this shape. It casts `v` to the field's declared type and stores it.
        /// For example, passing a `Text` here stores it, while passing an `Image` throws
        /// `InvalidCastException` before the field changes. A null `v` passes the cast and clears
        /// the field.
        /// </summary>
        static void set_DesCoin_0(ref object o, object v)
        {
            ((FightWinView)o).DesCoin = (UnityEngine.UI.Text)v;
        }
        static object get_DesExp_1(ref object o)
        {
            return ((FightWinView)o).DesExp;
        }
        static void set_DesExp_1(ref object o, object v)
        {
            ((FightWinView)o).DesExp = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// For `GameObject` fields the getter returns the reference already held by the view. A
        /// null field comes back as null.
        /// </summary>
        static object get_ObjLostPanel_2(ref object o)
        {
            return ((FightWinView)o).ObjLostPanel;
        }
        /// <summary>
        /// The cast requires a `GameObject` itself. A component such as a `Transform` attached to
        /// that object will not cast and throws instead.
        /// </summary>
        static void set_ObjLostPanel_2(ref object o, object v)
        {
            ((FightWinView)o).ObjLostPanel = (UnityEngine.GameObject)v;
        }
        static object get_DesLostNameP_3(ref object o)
        {
            return ((FightWinView)o).DesLostNameP;
        }
        static void set_DesLostNameP_3(ref object o, object v)
        {
            ((FightWinView)o).DesLostNameP = (UnityEngine.UI.Text)v;
        }
        static object get_DesLostNameE_4(ref object o)
        {
            return ((FightWinView)o).DesLostNameE;
        }
        static void set_DesLostNameE_4(ref object o, object v)
        {
            ((FightWinView)o).DesLostNameE = (UnityEngine.UI.Text)v;
        }
        static object get_IconLostE_5(ref object o)
        {
            return ((FightWinView)o).IconLostE;
        }
        static void set_IconLostE_5(ref object o, object v)
        {
            ((FightWinView)o).IconLostE = (UnityEngine.UI.Image)v;
        }
        static object get_IconLostP_6(ref object o)
        {
            return ((FightWinView)o).IconLostP;
        }
        static void set_IconLostP_6(ref object o, object v)
        {
            ((FightWinView)o).IconLostP = (UnityEngine.UI.Image)v;
        }
        static object get_ObjWinPanel_7(ref object o)
        {
            return ((FightWinView)o).ObjWinPanel;
        }
        static void set_ObjWinPanel_7(ref object o, object v)
        {
            ((FightWinView)o).ObjWinPanel = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// Returns the view's own list reference, not a copy, so changes made through it by
        /// interpreted code are visible to the view.
        /// </summary>
        static object get_TreasureItems_8(ref object o)
        {
            return ((FightWinView)o).TreasureItems;
        }
        /// <summary>
        /// Casting to a closed generic list type needs a `List&lt;UiSlot&gt;` exactly. For example,
        /// a `List&lt;object&gt;` that contains only `UiSlot` items still fails the cast.
        /// </summary>
        static void set_TreasureItems_8(ref object o, object v)
        {
            ((FightWinView)o).TreasureItems = (System.Collections.Generic.List<UiSlot>)v;
        }
        static object get_CanvasGroupScoreTip_9(ref object o)
        {
            return ((FightWinView)o).CanvasGroupScoreTip;
        }
        /// <summary>
        /// `CanvasGroup` is cast like the UI types, as a reference type, so null is accepted and
        /// clears the field.
        /// </summary>
        static void set_CanvasGroupScoreTip_9(ref object o, object v)
        {
            ((FightWinView)o).CanvasGroupScoreTip = (UnityEngine.CanvasGroup)v;
        }
        static object get_IconPlayer_10(ref object o)
        {
            return ((FightWinView)o).IconPlayer;
        }
        static void set_IconPlayer_10(ref object o, object v)
        {
            ((FightWinView)o).IconPlayer = (UnityEngine.UI.Image)v;
        }
        static object get_ObjRoleLvipTip_11(ref object o)
        {
            return ((FightWinView)o).ObjRoleLvipTip;
        }
        static void set_ObjRoleLvipTip_11(ref object o, object v)
        {
            ((FightWinView)o).ObjRoleLvipTip = (UnityEngine.GameObject)v;
        }
        static object get_DesRoleLv_12(ref object o)
        {
            return ((FightWinView)o).DesRoleLv;
        }
        static void set_DesRoleLv_12(ref object o, object v)
        {
            ((FightWinView)o).DesRoleLv = (UnityEngine.UI.Text)v;
        }
        static object get_DesNamePlayer_13(ref object o)
        {
            return ((FightWinView)o).DesNamePlayer;
        }
        static void set_DesNamePlayer_13(ref object o, object v)
        {
            ((FightWinView)o).DesNamePlayer = (UnityEngine.UI.Text)v;
        }
        static object get_SliderExp_14(ref object o)
        {
            return ((FightWinView)o).SliderExp;
        }
        /// <summary>
        /// Only the `Slider` component reference is replaced. Its value and range stay on whichever
        /// `Slider` instance is assigned.
        /// </summary>
        static void set_SliderExp_14(ref object o, object v)
        {
            ((FightWinView)o).SliderExp = (UnityEngine.UI.Slider)v;
        }
        static object get_DesNameEnemy_15(ref object o)
        {
            return ((FightWinView)o).DesNameEnemy;
        }
        static void set_DesNameEnemy_15(ref object o, object v)
        {
            ((FightWinView)o).DesNameEnemy = (UnityEngine.UI.Text)v;
        }
        static object get_StageStar_16(ref object o)
        {
            return ((FightWinView)o).StageStar;
        }
        /// <summary>
        /// Same rule as the other list setters: the argument must be a `List&lt;GameObject&gt;`
        /// instance. The list's contents are not checked.
        /// </summary>
        static void set_StageStar_16(ref object o, object v)
        {
            ((FightWinView)o).StageStar = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_IconEnemy_17(ref object o)
        {
            return ((FightWinView)o).IconEnemy;
        }
        static void set_IconEnemy_17(ref object o, object v)
        {
            ((FightWinView)o).IconEnemy = (UnityEngine.UI.Image)v;
        }
        static object get_RewardItems_18(ref object o)
        {
            return ((FightWinView)o).RewardItems;
        }
        /// <summary>
        /// Assigns the list reference as given. Two views that receive the same list through this
        /// setter share it.
        /// </summary>
        static void set_RewardItems_18(ref object o, object v)
        {
            ((FightWinView)o).RewardItems = (System.Collections.Generic.List<FightRewardItem>)v;
        }
        static object get_RewardLostItems_19(ref object o)
        {
            return ((FightWinView)o).RewardLostItems;
        }
        /// <summary>
        /// Needs a `List&lt;FightRewardItem&gt;`, the same element type as `RewardItems`. A list
        /// meant for one of these fields can be passed to the other without any cast failure.
        /// </summary>
        static void set_RewardLostItems_19(ref object o, object v)
        {
            ((FightWinView)o).RewardLostItems = (System.Collections.Generic.List<FightRewardItem>)v;
        }
        static object get_DesWinScoreTip_20(ref object o)
        {
            return ((FightWinView)o).DesWinScoreTip;
        }
        static void set_DesWinScoreTip_20(ref object o, object v)
        {
            ((FightWinView)o).DesWinScoreTip = (UnityEngine.UI.Text)v;
        }
        static object get_DesWinScore_21(ref object o)
        {
            return ((FightWinView)o).DesWinScore;
        }
        static void set_DesWinScore_21(ref object o, object v)
        {
            ((FightWinView)o).DesWinScore = (UnityEngine.UI.Text)v;
        }
        static object get_DesLostScoreTip_22(ref object o)
        {
            return ((FightWinView)o).DesLostScoreTip;
        }
        static void set_DesLostScoreTip_22(ref object o, object v)
        {
            ((FightWinView)o).DesLostScoreTip = (UnityEngine.UI.Text)v;
        }
        static object get_DesLostScore_23(ref object o)
        {
            return ((FightWinView)o).DesLostScore;
        }
        static void set_DesLostScore_23(ref object o, object v)
        {
            ((FightWinView)o).DesLostScore = (UnityEngine.UI.Text)v;
        }
        static object get_BtnAds_24(ref object o)
        {
            return ((FightWinView)o).BtnAds;
        }
        /// <summary>
        /// `BtnAds` is typed as a plain `GameObject`, not a `Button`. A `Button` component passed
        /// here fails the cast.
        /// </summary>
        static void set_BtnAds_24(ref object o, object v)
        {
            ((FightWinView)o).BtnAds = (UnityEngine.GameObject)v;
        }
        static object get_DesExpRole_25(ref object o)
        {
            return ((FightWinView)o).DesExpRole;
        }
        static void set_DesExpRole_25(ref object o, object v)
        {
            ((FightWinView)o).DesExpRole = (UnityEngine.UI.Text)v;
        }
        static object get_DesHonor_26(ref object o)
        {
            return ((FightWinView)o).DesHonor;
        }
        static void set_DesHonor_26(ref object o, object v)
        {
            ((FightWinView)o).DesHonor = (UnityEngine.UI.Text)v;
        }
        static object get_FightWinItems_27(ref object o)
        {
            return ((FightWinView)o).FightWinItems;
        }
        /// <summary>
        /// Like the other list setters, this casts without copying. Later edits made through the
        /// caller's reference show up in the view.
        /// </summary>
        static void set_FightWinItems_27(ref object o, object v)
        {
            ((FightWinView)o).FightWinItems = (System.Collections.Generic.List<FightWinItem>)v;
        }
        static object get_DesRoleTip_28(ref object o)
        {
            return ((FightWinView)o).DesRoleTip;
        }
        static void set_DesRoleTip_28(ref object o, object v)
        {
            ((FightWinView)o).DesRoleTip = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// Returns the `ParticleSystem` component reference. Playing or stopping it is left to
        /// whoever reads it.
        /// </summary>
        static object get_FxRoleLvup_29(ref object o)
        {
            return ((FightWinView)o).FxRoleLvup;
        }
        /// <summary>
        /// The value must be a `ParticleSystem` component. The `GameObject` that carries it does
        /// not cast and throws.
        /// </summary>
        static void set_FxRoleLvup_29(ref object o, object v)
        {
            ((FightWinView)o).FxRoleLvup = (UnityEngine.ParticleSystem)v;
        }
    }
}
