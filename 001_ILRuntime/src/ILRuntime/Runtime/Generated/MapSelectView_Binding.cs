/*
 * Gives an ILRuntime AppDomain direct access to the 22 public fields of MapSelectView. Register
 * looks up each field by name and binds a getter and a setter to it; after that, when interpreted
 * code reads or writes one of these fields, the domain calls the matching static accessor with the
 * target object. Each getter casts the target to MapSelectView and returns the field as object.
 * Each setter casts both the target and the new value to the field's type before assigning.
 * Register has to run on the domain before interpreted code touches these fields, or these
 * accessors are not used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no instance state. Register is its only public entry point, and each private accessor
    /// below is reached only through the delegate Register hands to the domain.
    /// </summary>
    unsafe class MapSelectView_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnGoTavern_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnGoTavern_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_ObjPanelQuickFight_1;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_ObjPanelQuickFight_1;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_QuickFightRewards_2;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_QuickFightRewards_2;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_CanvasGroupShowChess_3;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_CanvasGroupShowChess_3;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_MapChessP_4;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_MapChessP_4;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_MapChessE_5;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_MapChessE_5;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_DesTeamMode_6;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_DesTeamMode_6;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_TeamerItems_7;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_TeamerItems_7;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_MapShow_8;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_MapShow_8;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_DesStage_9;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_DesStage_9;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_DesManName_10;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_DesManName_10;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_IconMan_11;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_IconMan_11;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_Levels_12;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_Levels_12;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_FxStart_13;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_FxStart_13;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnEditor_14;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnEditor_14;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnMan_15;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnMan_15;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnStart_16;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnStart_16;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnClostYuanZhengMask_17;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnClostYuanZhengMask_17;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnChangeTeam_18;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnChangeTeam_18;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnQuickMore_19;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnQuickMore_19;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnNormalFight_20;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnNormalFight_20;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnShowGrid_21;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnShowGrid_21;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public combined with DeclaredOnly means GetField finds only public fields declared
            // on MapSelectView itself, not inherited ones. Instance and Static together let a name
            // match either kind of field.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // The global:: prefix selects the top-level MapSelectView, even if a type with the
            // same name exists in this namespace or an imported one.
            Type type = typeof(global::MapSelectView);

            // GetField matches the name exactly and case-sensitively. If the field is renamed or
            // made non-public, it returns null, and that null goes straight into the two
            // registration calls below.
            field = type.GetField("BtnGoTavern", flag);
            // The getter and setter are registered against the same FieldInfo, so reads and writes
            // of BtnGoTavern both go through the pair defined further down.
            app.RegisterCLRFieldGetter(field, get_BtnGoTavern_0);
            app.RegisterCLRFieldSetter(field, set_BtnGoTavern_0);
            // Every later block repeats the same lookup-then-register steps. The numeric suffix on
            // each accessor follows the order of these blocks, from 0 to 21.
            field = type.GetField("ObjPanelQuickFight", flag);
            app.RegisterCLRFieldGetter(field, get_ObjPanelQuickFight_1);
            app.RegisterCLRFieldSetter(field, set_ObjPanelQuickFight_1);
            field = type.GetField("QuickFightRewards", flag);
            app.RegisterCLRFieldGetter(field, get_QuickFightRewards_2);
            app.RegisterCLRFieldSetter(field, set_QuickFightRewards_2);
            field = type.GetField("CanvasGroupShowChess", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupShowChess_3);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupShowChess_3);
            field = type.GetField("MapChessP", flag);
            app.RegisterCLRFieldGetter(field, get_MapChessP_4);
            app.RegisterCLRFieldSetter(field, set_MapChessP_4);
            field = type.GetField("MapChessE", flag);
            app.RegisterCLRFieldGetter(field, get_MapChessE_5);
            app.RegisterCLRFieldSetter(field, set_MapChessE_5);
            field = type.GetField("DesTeamMode", flag);
            app.RegisterCLRFieldGetter(field, get_DesTeamMode_6);
            app.RegisterCLRFieldSetter(field, set_DesTeamMode_6);
            // Registration looks the same whatever the field's type. Types appear only in the
            // casts inside each accessor.
            field = type.GetField("TeamerItems", flag);
            app.RegisterCLRFieldGetter(field, get_TeamerItems_7);
            app.RegisterCLRFieldSetter(field, set_TeamerItems_7);
            field = type.GetField("MapShow", flag);
            app.RegisterCLRFieldGetter(field, get_MapShow_8);
            app.RegisterCLRFieldSetter(field, set_MapShow_8);
            field = type.GetField("DesStage", flag);
            app.RegisterCLRFieldGetter(field, get_DesStage_9);
            app.RegisterCLRFieldSetter(field, set_DesStage_9);
            field = type.GetField("DesManName", flag);
            app.RegisterCLRFieldGetter(field, get_DesManName_10);
            app.RegisterCLRFieldSetter(field, set_DesManName_10);
            field = type.GetField("IconMan", flag);
            app.RegisterCLRFieldGetter(field, get_IconMan_11);
            app.RegisterCLRFieldSetter(field, set_IconMan_11);
            field = type.GetField("Levels", flag);
            app.RegisterCLRFieldGetter(field, get_Levels_12);
            app.RegisterCLRFieldSetter(field, set_Levels_12);
            field = type.GetField("FxStart", flag);
            app.RegisterCLRFieldGetter(field, get_FxStart_13);
            app.RegisterCLRFieldSetter(field, set_FxStart_13);
            field = type.GetField("BtnEditor", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEditor_14);
            app.RegisterCLRFieldSetter(field, set_BtnEditor_14);
            field = type.GetField("BtnMan", flag);
            app.RegisterCLRFieldGetter(field, get_BtnMan_15);
            app.RegisterCLRFieldSetter(field, set_BtnMan_15);
            field = type.GetField("BtnStart", flag);
            app.RegisterCLRFieldGetter(field, get_BtnStart_16);
            app.RegisterCLRFieldSetter(field, set_BtnStart_16);
            field = type.GetField("BtnClostYuanZhengMask", flag);
            app.RegisterCLRFieldGetter(field, get_BtnClostYuanZhengMask_17);
            app.RegisterCLRFieldSetter(field, set_BtnClostYuanZhengMask_17);
            field = type.GetField("BtnChangeTeam", flag);
            app.RegisterCLRFieldGetter(field, get_BtnChangeTeam_18);
            app.RegisterCLRFieldSetter(field, set_BtnChangeTeam_18);
            field = type.GetField("BtnQuickMore", flag);
            app.RegisterCLRFieldGetter(field, get_BtnQuickMore_19);
            app.RegisterCLRFieldSetter(field, set_BtnQuickMore_19);
            field = type.GetField("BtnNormalFight", flag);
            app.RegisterCLRFieldGetter(field, get_BtnNormalFight_20);
            app.RegisterCLRFieldSetter(field, set_BtnNormalFight_20);
            // This is the last of the 22 registrations. A field added to MapSelectView is not
            // covered until a matching block and accessor pair are added here.
            field = type.GetField("BtnShowGrid", flag);
            app.RegisterCLRFieldGetter(field, get_BtnShowGrid_21);
            app.RegisterCLRFieldSetter(field, set_BtnShowGrid_21);




        }



        /// <summary>
        /// The target arrives as object. The cast throws InvalidCastException if it is not a
        /// MapSelectView, and reading the field throws NullReferenceException if o is null.
        /// </summary>
        static object get_BtnGoTavern_0(ref object o)
        {
            // The stored reference is returned as it is, so the caller gets the same GameObject
            // instance, not a copy.
            return ((global::MapSelectView)o).BtnGoTavern;
        }
        /// <summary>
        /// v is cast before assignment, so a value of any other type throws InvalidCastException
        /// and leaves the field unchanged. A null v passes the cast and sets the field to null.
        /// </summary>
        static void set_BtnGoTavern_0(ref object o, object v)
        {
            ((global::MapSelectView)o).BtnGoTavern = (UnityEngine.GameObject)v;
        }
        static object get_ObjPanelQuickFight_1(ref object o)
        {
            // A null ObjPanelQuickFight comes back as a null object; no check is made here.
            return ((global::MapSelectView)o).ObjPanelQuickFight;
        }
        static void set_ObjPanelQuickFight_1(ref object o, object v)
        {
            ((global::MapSelectView)o).ObjPanelQuickFight = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// The list itself is returned, so interpreted code that adds or removes items changes the
        /// list held by the MapSelectView instance.
        /// </summary>
        static object get_QuickFightRewards_2(ref object o)
        {
            return ((global::MapSelectView)o).QuickFightRewards;
        }
        /// <summary>
        /// The whole list reference is replaced. The cast accepts only List&lt;UiSlot&gt;, so
        /// another collection type, such as a UiSlot array, throws InvalidCastException.
        /// </summary>
        static void set_QuickFightRewards_2(ref object o, object v)
        {
            ((global::MapSelectView)o).QuickFightRewards = (System.Collections.Generic.List<UiSlot>)v;
        }
        static object get_CanvasGroupShowChess_3(ref object o)
        {
            // CanvasGroup is a reference type, so the component is returned as object with no
            // boxing or conversion.
            return ((global::MapSelectView)o).CanvasGroupShowChess;
        }
        /// <summary>
        /// Apart from the cast, v is not checked. Null is stored as null.
        /// </summary>
        static void set_CanvasGroupShowChess_3(ref object o, object v)
        {
            ((global::MapSelectView)o).CanvasGroupShowChess = (UnityEngine.CanvasGroup)v;
        }
        /// <summary>
        /// MapChessP and MapChessE are both List&lt;UiSlot&gt;, but each needs its own pair,
        /// because every accessor hard-codes the one field it touches.
        /// </summary>
        static object get_MapChessP_4(ref object o)
        {
            return ((global::MapSelectView)o).MapChessP;
        }
        /// <summary>
        /// Replacing this list does not affect MapChessE; the two fields are independent.
        /// </summary>
        static void set_MapChessP_4(ref object o, object v)
        {
            ((global::MapSelectView)o).MapChessP = (System.Collections.Generic.List<UiSlot>)v;
        }
        static object get_MapChessE_5(ref object o)
        {
            return ((global::MapSelectView)o).MapChessE;
        }
        static void set_MapChessE_5(ref object o, object v)
        {
            ((global::MapSelectView)o).MapChessE = (System.Collections.Generic.List<UiSlot>)v;
        }
        /// <summary>
        /// DesTeamMode, DesStage and DesManName are all UI Text fields. The getter hands back the
        /// component itself, so interpreted code that edits it acts on the same object the view
        /// holds.
        /// </summary>
        static object get_DesTeamMode_6(ref object o)
        {
            return ((global::MapSelectView)o).DesTeamMode;
        }
        /// <summary>
        /// The cast accepts only UnityEngine.UI.Text or a subclass. Any other UI component, such as
        /// an Image, fails the cast.
        /// </summary>
        static void set_DesTeamMode_6(ref object o, object v)
        {
            ((global::MapSelectView)o).DesTeamMode = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// TeamerItems is the only field here typed as a list of MapSelectItem. It is returned
        /// without copying.
        /// </summary>
        static object get_TeamerItems_7(ref object o)
        {
            return ((global::MapSelectView)o).TeamerItems;
        }
        /// <summary>
        /// A List&lt;UiSlot&gt; or any other List&lt;T&gt; fails this cast, because List&lt;T&gt;
        /// types with different T are unrelated types.
        /// </summary>
        static void set_TeamerItems_7(ref object o, object v)
        {
            ((global::MapSelectView)o).TeamerItems = (System.Collections.Generic.List<MapSelectItem>)v;
        }
        static object get_MapShow_8(ref object o)
        {
            // The object return type hides List<FightUiBlank>, so callers must cast the value back
            // themselves.
            return ((global::MapSelectView)o).MapShow;
        }
        static void set_MapShow_8(ref object o, object v)
        {
            ((global::MapSelectView)o).MapShow = (System.Collections.Generic.List<FightUiBlank>)v;
        }
        static object get_DesStage_9(ref object o)
        {
            // This is a plain field load on the target; no Unity call is made.
            return ((global::MapSelectView)o).DesStage;
        }
        static void set_DesStage_9(ref object o, object v)
        {
            ((global::MapSelectView)o).DesStage = (UnityEngine.UI.Text)v;
        }
        static object get_DesManName_10(ref object o)
        {
            // Like the other Text fields, a null DesManName is returned as null with no check.
            return ((global::MapSelectView)o).DesManName;
        }
        static void set_DesManName_10(ref object o, object v)
        {
            ((global::MapSelectView)o).DesManName = (UnityEngine.UI.Text)v;
        }
        static object get_IconMan_11(ref object o)
        {
            return ((global::MapSelectView)o).IconMan;
        }
        /// <summary>
        /// This only swaps the reference held in IconMan; neither image's own content is modified.
        /// </summary>
        static void set_IconMan_11(ref object o, object v)
        {
            ((global::MapSelectView)o).IconMan = (UnityEngine.UI.Image)v;
        }
        static object get_Levels_12(ref object o)
        {
            // The list of Image components is returned itself, so its Count and order are whatever
            // the instance currently holds.
            return ((global::MapSelectView)o).Levels;
        }
        /// <summary>
        /// The whole list is replaced. A null v sets Levels to null, and later reads return that
        /// null unchanged.
        /// </summary>
        static void set_Levels_12(ref object o, object v)
        {
            ((global::MapSelectView)o).Levels = (System.Collections.Generic.List<UnityEngine.UI.Image>)v;
        }
        static object get_FxStart_13(ref object o)
        {
            // The ParticleSystem component is returned without starting or stopping it.
            return ((global::MapSelectView)o).FxStart;
        }
        /// <summary>
        /// Only the component reference is assigned; no playback state changes.
        /// </summary>
        static void set_FxStart_13(ref object o, object v)
        {
            ((global::MapSelectView)o).FxStart = (UnityEngine.ParticleSystem)v;
        }
        /// <summary>
        /// BtnEditor through BtnShowGrid are all GameObject fields with accessors of the same
        /// shape, differing only in the field each one touches.
        /// </summary>
        static object get_BtnEditor_14(ref object o)
        {
            return ((global::MapSelectView)o).BtnEditor;
        }
        /// <summary>
        /// A component such as a Button passed as v fails the cast to GameObject, even when it sits
        /// on the intended object.
        /// </summary>
        static void set_BtnEditor_14(ref object o, object v)
        {
            ((global::MapSelectView)o).BtnEditor = (UnityEngine.GameObject)v;
        }
        static object get_BtnMan_15(ref object o)
        {
            return ((global::MapSelectView)o).BtnMan;
        }
        static void set_BtnMan_15(ref object o, object v)
        {
            ((global::MapSelectView)o).BtnMan = (UnityEngine.GameObject)v;
        }
        static object get_BtnStart_16(ref object o)
        {
            // This is a plain read; it does not check whether the GameObject is active.
            return ((global::MapSelectView)o).BtnStart;
        }
        static void set_BtnStart_16(ref object o, object v)
        {
            ((global::MapSelectView)o).BtnStart = (UnityEngine.GameObject)v;
        }
        static object get_BtnClostYuanZhengMask_17(ref object o)
        {
            // The accessor name repeats the field name exactly as declared, which keeps the lookup
            // in Register and this pair in step.
            return ((global::MapSelectView)o).BtnClostYuanZhengMask;
        }
        static void set_BtnClostYuanZhengMask_17(ref object o, object v)
        {
            ((global::MapSelectView)o).BtnClostYuanZhengMask = (UnityEngine.GameObject)v;
        }
        static object get_BtnChangeTeam_18(ref object o)
        {
            return ((global::MapSelectView)o).BtnChangeTeam;
        }
        /// <summary>
        /// As with the other GameObject setters, null clears the field and any non-GameObject value
        /// throws before the assignment.
        /// </summary>
        static void set_BtnChangeTeam_18(ref object o, object v)
        {
            ((global::MapSelectView)o).BtnChangeTeam = (UnityEngine.GameObject)v;
        }
        static object get_BtnQuickMore_19(ref object o)
        {
            return ((global::MapSelectView)o).BtnQuickMore;
        }
        static void set_BtnQuickMore_19(ref object o, object v)
        {
            ((global::MapSelectView)o).BtnQuickMore = (UnityEngine.GameObject)v;
        }
        static object get_BtnNormalFight_20(ref object o)
        {
            // This returns whatever reference BtnNormalFight currently holds, including null.
            return ((global::MapSelectView)o).BtnNormalFight;
        }
        static void set_BtnNormalFight_20(ref object o, object v)
        {
            ((global::MapSelectView)o).BtnNormalFight = (UnityEngine.GameObject)v;
        }
        static object get_BtnShowGrid_21(ref object o)
        {
            // BtnShowGrid is the last registered field, and its accessors follow the same cast
            // rules as the ones above.
            return ((global::MapSelectView)o).BtnShowGrid;
        }
        /// <summary>
        /// The ref parameter o is only read, never reassigned. The write goes to the field of the
        /// object that o refers to.
        /// </summary>
        static void set_BtnShowGrid_21(ref object o, object v)
        {
            ((global::MapSelectView)o).BtnShowGrid = (UnityEngine.GameObject)v;
        }





    }
}
