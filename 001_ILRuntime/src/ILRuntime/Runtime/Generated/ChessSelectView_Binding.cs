/*
 * Gives interpreted script code direct read and write access to twelve public fields of
 * ChessSelectView, with no reflection on each access. Register looks up each field by name and
 * hands ILRuntime's AppDomain a getter and setter pair for it. Each pair receives the target as a
 * boxed object, casts it to ChessSelectView and reads or assigns the field. The setters also cast
 * the incoming value to the field's declared type. Register must run on the AppDomain before those
 * delegates can serve any access.
 */
using System;
using UnityEngine;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using System.Reflection;
using System.Collections.Generic;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members: one registration entry point plus a getter and setter per field,
    /// with a numeric suffix that keeps each pair's name unique.
    /// </summary>
    unsafe class ChessSelectView_Binding
    {
        /// <summary>
        /// Repeats the same three steps for each field: look it up by its exact name, register its
        /// getter, then register its setter.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on ChessSelectView itself, so
            // fields it inherits from a base type are not found here. Static is included, so a
            // static field with a matching name would also match.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ChessSelectView);
            // The name string must match the field exactly; if the field is renamed, GetField
            // returns null for it.
            field = type.GetField("TabItems", flag);
            app.RegisterCLRFieldGetter(field, get_TabItems_0);
            app.RegisterCLRFieldSetter(field, set_TabItems_0);


            field = type.GetField("ImageMapMiddle", flag);
            app.RegisterCLRFieldGetter(field, get_ImageMapMiddle_1);
            app.RegisterCLRFieldSetter(field, set_ImageMapMiddle_1);


            field = type.GetField("ImageTarget", flag);
            app.RegisterCLRFieldGetter(field, get_ImageTarget_2);
            app.RegisterCLRFieldSetter(field, set_ImageTarget_2);


            field = type.GetField("DesLocation", flag);
            app.RegisterCLRFieldGetter(field, get_DesLocation_3);
            app.RegisterCLRFieldSetter(field, set_DesLocation_3);


            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_4);
            app.RegisterCLRFieldSetter(field, set_DesInfo_4);


            field = type.GetField("DesCharactName", flag);
            app.RegisterCLRFieldGetter(field, get_DesCharactName_5);
            app.RegisterCLRFieldSetter(field, set_DesCharactName_5);


            field = type.GetField("MoveRangesBlank", flag);
            app.RegisterCLRFieldGetter(field, get_MoveRangesBlank_6);
            app.RegisterCLRFieldSetter(field, set_MoveRangesBlank_6);


            field = type.GetField("MapMoveRanges", flag);
            app.RegisterCLRFieldGetter(field, get_MapMoveRanges_7);
            app.RegisterCLRFieldSetter(field, set_MapMoveRanges_7);


            field = type.GetField("DesLv", flag);
            app.RegisterCLRFieldGetter(field, get_DesLv_8);
            app.RegisterCLRFieldSetter(field, set_DesLv_8);


            field = type.GetField("HeroGraphic", flag);
            app.RegisterCLRFieldGetter(field, get_HeroGraphic_9);
            app.RegisterCLRFieldSetter(field, set_HeroGraphic_9);


            field = type.GetField("DesAddSkill", flag);
            app.RegisterCLRFieldGetter(field, get_DesAddSkill_10);
            app.RegisterCLRFieldSetter(field, set_DesAddSkill_10);


            field = type.GetField("BtnLvup", flag);
            app.RegisterCLRFieldGetter(field, get_BtnLvup_11);
            app.RegisterCLRFieldSetter(field, set_BtnLvup_11);


        }



        /// <summary>
        /// Cast the boxed target to ChessSelectView and return the field's current value as object.
        /// A target of another type throws InvalidCastException.
        /// </summary>
        static object get_TabItems_0(ref object o)
        {
            return ((global::ChessSelectView)o).TabItems;
        }
        /// <summary>
        /// Replaces the whole list reference rather than its contents. A null value passes the cast
        /// and clears the field. A value of any type other than List&lt;UiSlot&gt; throws
        /// InvalidCastException.
        /// </summary>
        static void set_TabItems_0(ref object o, object v)
        {
            ((global::ChessSelectView)o).TabItems = (System.Collections.Generic.List<UiSlot>)v;
        }
        static object get_ImageMapMiddle_1(ref object o)
        {
            return ((global::ChessSelectView)o).ImageMapMiddle;
        }
        static void set_ImageMapMiddle_1(ref object o, object v)
        {
            ((global::ChessSelectView)o).ImageMapMiddle = (UnityEngine.UI.Image)v;
        }
        static object get_ImageTarget_2(ref object o)
        {
            return ((global::ChessSelectView)o).ImageTarget;
        }
        static void set_ImageTarget_2(ref object o, object v)
        {
            ((global::ChessSelectView)o).ImageTarget = (UnityEngine.UI.Image)v;
        }
        static object get_DesLocation_3(ref object o)
        {
            return ((global::ChessSelectView)o).DesLocation;
        }
        /// <summary>
        /// Text-typed fields such as this one accept only UnityEngine.UI.Text or null. They share
        /// the setter pattern used for the Image fields.
        /// </summary>
        static void set_DesLocation_3(ref object o, object v)
        {
            ((global::ChessSelectView)o).DesLocation = (UnityEngine.UI.Text)v;
        }
        static object get_DesInfo_4(ref object o)
        {
            return ((global::ChessSelectView)o).DesInfo;
        }
        static void set_DesInfo_4(ref object o, object v)
        {
            ((global::ChessSelectView)o).DesInfo = (UnityEngine.UI.Text)v;
        }
        static object get_DesCharactName_5(ref object o)
        {
            return ((global::ChessSelectView)o).DesCharactName;
        }
        static void set_DesCharactName_5(ref object o, object v)
        {
            ((global::ChessSelectView)o).DesCharactName = (UnityEngine.UI.Text)v;
        }
        static object get_MoveRangesBlank_6(ref object o)
        {
            return ((global::ChessSelectView)o).MoveRangesBlank;
        }
        /// <summary>
        /// Assigns a new List&lt;GameObject&gt;. Callers that hold the old list keep their own
        /// reference, and changes to it are no longer seen through the field.
        /// </summary>
        static void set_MoveRangesBlank_6(ref object o, object v)
        {
            ((global::ChessSelectView)o).MoveRangesBlank = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_MapMoveRanges_7(ref object o)
        {
            return ((global::ChessSelectView)o).MapMoveRanges;
        }
        /// <summary>
        /// Swaps in the entire Vector2-keyed dictionary. Entries are neither merged nor copied, so
        /// lookups afterwards go only to the assigned dictionary.
        /// </summary>
        static void set_MapMoveRanges_7(ref object o, object v)
        {
            ((global::ChessSelectView)o).MapMoveRanges = (System.Collections.Generic.Dictionary<UnityEngine.Vector2, UnityEngine.GameObject>)v;
        }
        static object get_DesLv_8(ref object o)
        {
            return ((global::ChessSelectView)o).DesLv;
        }
        static void set_DesLv_8(ref object o, object v)
        {
            ((global::ChessSelectView)o).DesLv = (UnityEngine.UI.Text)v;
        }
        static object get_HeroGraphic_9(ref object o)
        {
            return ((global::ChessSelectView)o).HeroGraphic;
        }
        /// <summary>
        /// The value must be a Spine.Unity.SkeletonGraphic or null. This is the only field here
        /// whose type comes from the Spine runtime rather than UnityEngine or System.
        /// </summary>
        static void set_HeroGraphic_9(ref object o, object v)
        {
            ((global::ChessSelectView)o).HeroGraphic = (Spine.Unity.SkeletonGraphic)v;
        }
        static object get_DesAddSkill_10(ref object o)
        {
            return ((global::ChessSelectView)o).DesAddSkill;
        }
        static void set_DesAddSkill_10(ref object o, object v)
        {
            ((global::ChessSelectView)o).DesAddSkill = (UnityEngine.UI.Text)v;
        }
        static object get_BtnLvup_11(ref object o)
        {
            return ((global::ChessSelectView)o).BtnLvup;
        }
        /// <summary>
        /// The last pair follows the same cast-and-assign pattern, with the value typed as a plain
        /// UnityEngine.GameObject.
        /// </summary>
        static void set_BtnLvup_11(ref object o, object v)
        {
            ((global::ChessSelectView)o).BtnLvup = (UnityEngine.GameObject)v;
        }
    }
}
