/*
 * Lets interpreted ILRuntime scripts read and write nine public fields of the host
 * TutorialChaDetailView class through static accessors. Register looks up each field once by
 * reflection and registers a getter and setter pair for it with the AppDomain. The getter casts
 * the boxed instance and returns the field, and the setter casts the incoming value to the field's
 * declared type and assigns it. No methods are redirected here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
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
    /// Only field accessors are defined, so no member here touches StackObject pointers despite the
    /// unsafe modifier.
    /// </summary>
    unsafe class TutorialChaDetailView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags restrict lookups to public members declared on TutorialChaDetailView
            // itself, so fields inherited from a base class are not found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::TutorialChaDetailView);

            // Each GetField result is passed straight to both registrations, so the getter and
            // setter of a pair always refer to the same FieldInfo.
            field = type.GetField("MapMoveRanges", flag);
            app.RegisterCLRFieldGetter(field, get_MapMoveRanges_0);
            app.RegisterCLRFieldSetter(field, set_MapMoveRanges_0);
            field = type.GetField("MoveRangesBlank", flag);
            app.RegisterCLRFieldGetter(field, get_MoveRangesBlank_1);
            app.RegisterCLRFieldSetter(field, set_MoveRangesBlank_1);
            field = type.GetField("DesCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_DesCharacter_2);
            app.RegisterCLRFieldSetter(field, set_DesCharacter_2);
            field = type.GetField("DesCharacterPoition", flag);
            app.RegisterCLRFieldGetter(field, get_DesCharacterPoition_3);
            app.RegisterCLRFieldSetter(field, set_DesCharacterPoition_3);
            field = type.GetField("DesCharacterDes", flag);
            app.RegisterCLRFieldGetter(field, get_DesCharacterDes_4);
            app.RegisterCLRFieldSetter(field, set_DesCharacterDes_4);
            field = type.GetField("ImageHero", flag);
            app.RegisterCLRFieldGetter(field, get_ImageHero_5);
            app.RegisterCLRFieldSetter(field, set_ImageHero_5);
            field = type.GetField("ImageCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCharacter_6);
            app.RegisterCLRFieldSetter(field, set_ImageCharacter_6);
            field = type.GetField("ImageCharacterWord", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCharacterWord_7);
            app.RegisterCLRFieldSetter(field, set_ImageCharacterWord_7);
            field = type.GetField("ImageMapMiddle", flag);
            app.RegisterCLRFieldGetter(field, get_ImageMapMiddle_8);
            app.RegisterCLRFieldSetter(field, set_ImageMapMiddle_8);


        }



        /// <summary>
        /// Receives the boxed instance by reference and returns the dictionary reference unchanged;
        /// the cast throws InvalidCastException if o is another type.
        /// </summary>
        static object get_MapMoveRanges_0(ref object o)
        {
            return ((global::TutorialChaDetailView)o).MapMoveRanges;
        }

        /// <summary>
        /// The value must be a Dictionary keyed by Vector2 with GameObject values; the reference is
        /// stored without copying, so the script and the host share one dictionary.
        /// </summary>
        static void set_MapMoveRanges_0(ref object o, object v)
        {
            ((global::TutorialChaDetailView)o).MapMoveRanges = (global::System.Collections.Generic.Dictionary<global::UnityEngine.Vector2, global::UnityEngine.GameObject>)v;
        }

        static object get_MoveRangesBlank_1(ref object o)
        {
            return ((global::TutorialChaDetailView)o).MoveRangesBlank;
        }

        /// <summary>
        /// A null v clears the list; any type other than List&lt;GameObject&gt; fails the cast with
        /// InvalidCastException.
        /// </summary>
        static void set_MoveRangesBlank_1(ref object o, object v)
        {
            ((global::TutorialChaDetailView)o).MoveRangesBlank = (global::System.Collections.Generic.List<global::UnityEngine.GameObject>)v;
        }

        static object get_DesCharacter_2(ref object o)
        {
            return ((global::TutorialChaDetailView)o).DesCharacter;
        }

        /// <summary>
        /// The three description setters all cast to UnityEngine.UI.Text; an Image or other
        /// component passed here throws InvalidCastException.
        /// </summary>
        static void set_DesCharacter_2(ref object o, object v)
        {
            ((global::TutorialChaDetailView)o).DesCharacter = (global::UnityEngine.UI.Text)v;
        }

        static object get_DesCharacterPoition_3(ref object o)
        {
            return ((global::TutorialChaDetailView)o).DesCharacterPoition;
        }

        static void set_DesCharacterPoition_3(ref object o, object v)
        {
            ((global::TutorialChaDetailView)o).DesCharacterPoition = (global::UnityEngine.UI.Text)v;
        }

        static object get_DesCharacterDes_4(ref object o)
        {
            return ((global::TutorialChaDetailView)o).DesCharacterDes;
        }

        static void set_DesCharacterDes_4(ref object o, object v)
        {
            ((global::TutorialChaDetailView)o).DesCharacterDes = (global::UnityEngine.UI.Text)v;
        }

        static object get_ImageHero_5(ref object o)
        {
            return ((global::TutorialChaDetailView)o).ImageHero;
        }

        /// <summary>
        /// The four image setters cast to UnityEngine.UI.Image, so a Text component is rejected
        /// here by the cast.
        /// </summary>
        static void set_ImageHero_5(ref object o, object v)
        {
            ((global::TutorialChaDetailView)o).ImageHero = (global::UnityEngine.UI.Image)v;
        }

        static object get_ImageCharacter_6(ref object o)
        {
            return ((global::TutorialChaDetailView)o).ImageCharacter;
        }

        static void set_ImageCharacter_6(ref object o, object v)
        {
            ((global::TutorialChaDetailView)o).ImageCharacter = (global::UnityEngine.UI.Image)v;
        }

        static object get_ImageCharacterWord_7(ref object o)
        {
            return ((global::TutorialChaDetailView)o).ImageCharacterWord;
        }

        static void set_ImageCharacterWord_7(ref object o, object v)
        {
            ((global::TutorialChaDetailView)o).ImageCharacterWord = (global::UnityEngine.UI.Image)v;
        }

        static object get_ImageMapMiddle_8(ref object o)
        {
            return ((global::TutorialChaDetailView)o).ImageMapMiddle;
        }

        /// <summary>
        /// Last accessor pair; its index 8 matches the ninth and final field registered in
        /// Register.
        /// </summary>
        static void set_ImageMapMiddle_8(ref object o, object v)
        {
            ((global::TutorialChaDetailView)o).ImageMapMiddle = (global::UnityEngine.UI.Image)v;
        }


    }
}
