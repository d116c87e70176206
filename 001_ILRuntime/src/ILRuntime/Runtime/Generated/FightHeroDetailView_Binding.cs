/*
 * Connects the public fields of FightHeroDetailView to the ILRuntime interpreter so that
 * interpreted scripts can read and write them without going through reflection on every access.
 * Register looks up each field once by name, then hands the AppDomain a matching pair of static
 * delegates: a getter that returns the field's current value as an object, and a setter that casts
 * an incoming object to the field's declared type and stores it. Each accessor receives the target
 * instance as a boxed object and casts it to FightHeroDetailView itself. Register must run on the
 * AppDomain before interpreted code touches these fields for the fast paths to take effect.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Reflection;

namespace ILRuntime.Runtime.Generated
{
    internal class FightHeroDetailView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly skips inherited fields, and Public means private or protected fields
            // are not matched. A field that is renamed, moved to a base class or made non-public
            // therefore makes GetField return null for that name.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            Type[] args;
            // Every lookup below uses this single type, so each registered field belongs to
            // FightHeroDetailView and not to any subclass.
            Type type = typeof(FightHeroDetailView);
            // The string must match the field name exactly, including case. The numeric suffix on
            // the accessor names (_0 through _23) only keeps the 24 pairs apart and follows the
            // registration order.
            field = type.GetField("CanvasGroupImageEx", flag);
            // The getter and setter are registered against the same FieldInfo, so both directions
            // of access for one field share one lookup key in the AppDomain.
            app.RegisterCLRFieldGetter(field, get_CanvasGroupImageEx_0);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupImageEx_0);
            field = type.GetField("DesSkillInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkillInfo_1);
            app.RegisterCLRFieldSetter(field, set_DesSkillInfo_1);
            field = type.GetField("ObjStars", flag);
            app.RegisterCLRFieldGetter(field, get_ObjStars_2);
            app.RegisterCLRFieldSetter(field, set_ObjStars_2);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_3);
            app.RegisterCLRFieldSetter(field, set_ImageRare_3);
            field = type.GetField("ImageRune2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRune2_4);
            app.RegisterCLRFieldSetter(field, set_ImageRune2_4);
            field = type.GetField("ImageCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCharacter_5);
            app.RegisterCLRFieldSetter(field, set_ImageCharacter_5);
            field = type.GetField("ImageEquip1", flag);
            app.RegisterCLRFieldGetter(field, get_ImageEquip1_6);
            app.RegisterCLRFieldSetter(field, set_ImageEquip1_6);
            field = type.GetField("ImageEquip2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageEquip2_7);
            app.RegisterCLRFieldSetter(field, set_ImageEquip2_7);
            field = type.GetField("ImageRune1", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRune1_8);
            app.RegisterCLRFieldSetter(field, set_ImageRune1_8);
            field = type.GetField("HeroGraphic", flag);
            app.RegisterCLRFieldGetter(field, get_HeroGraphic_9);
            app.RegisterCLRFieldSetter(field, set_HeroGraphic_9);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_10);
            app.RegisterCLRFieldSetter(field, set_DesName_10);
            field = type.GetField("DesLv", flag);
            app.RegisterCLRFieldGetter(field, get_DesLv_11);
            app.RegisterCLRFieldSetter(field, set_DesLv_11);
            field = type.GetField("DesRace", flag);
            app.RegisterCLRFieldGetter(field, get_DesRace_12);
            app.RegisterCLRFieldSetter(field, set_DesRace_12);
            field = type.GetField("DesAtk", flag);
            app.RegisterCLRFieldGetter(field, get_DesAtk_13);
            app.RegisterCLRFieldSetter(field, set_DesAtk_13);
            field = type.GetField("DesDef", flag);
            app.RegisterCLRFieldGetter(field, get_DesDef_14);
            app.RegisterCLRFieldSetter(field, set_DesDef_14);
            field = type.GetField("DesSpd", flag);
            app.RegisterCLRFieldGetter(field, get_DesSpd_15);
            app.RegisterCLRFieldSetter(field, set_DesSpd_15);
            field = type.GetField("DesMag", flag);
            app.RegisterCLRFieldGetter(field, get_DesMag_16);
            app.RegisterCLRFieldSetter(field, set_DesMag_16);
            field = type.GetField("TftRadarChart", flag);
            app.RegisterCLRFieldGetter(field, get_TftRadarChart_17);
            app.RegisterCLRFieldSetter(field, set_TftRadarChart_17);
            field = type.GetField("DesRune1", flag);
            app.RegisterCLRFieldGetter(field, get_DesRune1_18);
            app.RegisterCLRFieldSetter(field, set_DesRune1_18);
            field = type.GetField("DesRune2", flag);
            app.RegisterCLRFieldGetter(field, get_DesRune2_19);
            app.RegisterCLRFieldSetter(field, set_DesRune2_19);
            field = type.GetField("DesEquip1", flag);
            app.RegisterCLRFieldGetter(field, get_DesEquip1_20);
            app.RegisterCLRFieldSetter(field, set_DesEquip1_20);
            field = type.GetField("DesEquip2", flag);
            app.RegisterCLRFieldGetter(field, get_DesEquip2_21);
            app.RegisterCLRFieldSetter(field, set_DesEquip2_21);
            field = type.GetField("DesTitle", flag);
            app.RegisterCLRFieldGetter(field, get_DesTitle_22);
            app.RegisterCLRFieldSetter(field, set_DesTitle_22);
            // BtnEx is registered last. Its accessors use the suffix 23, which brings the total to
            // 24 field pairs.
            field = type.GetField("BtnEx", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEx_23);
            app.RegisterCLRFieldSetter(field, set_BtnEx_23);


        }



        /// <summary>
        /// The instance arrives as object by reference. The cast throws InvalidCastException if the
        /// object is some other type, and NullReferenceException if it is null. The value comes
        /// back typed as object for the interpreter to use.
        /// </summary>
        static object get_CanvasGroupImageEx_0(ref object o)
        {
            return ((FightHeroDetailView)o).CanvasGroupImageEx;
        }
        /// <summary>
        /// The value is cast to CanvasGroup before assignment. A null value passes the cast and
        /// clears the field, while a value of any other type throws before the field changes.
        /// </summary>
        static void set_CanvasGroupImageEx_0(ref object o, object v)
        {
            ((FightHeroDetailView)o).CanvasGroupImageEx = (UnityEngine.CanvasGroup)v;
        }
        /// <summary>
        /// DesSkillInfo is one of the UnityEngine.UI.Text fields. All of their accessors follow
        /// this same cast-and-return pattern and differ only in the field they touch.
        /// </summary>
        static object get_DesSkillInfo_1(ref object o)
        {
            return ((FightHeroDetailView)o).DesSkillInfo;
        }
        static void set_DesSkillInfo_1(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesSkillInfo = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// The getter returns the list reference held by the view, so any items that interpreted
        /// code adds or removes change the view's own list.
        /// </summary>
        static object get_ObjStars_2(ref object o)
        {
            return ((FightHeroDetailView)o).ObjStars;
        }
        /// <summary>
        /// The setter stores the caller's list reference rather than a copy. Later changes to that
        /// list by the caller are therefore visible through ObjStars.
        /// </summary>
        static void set_ObjStars_2(ref object o, object v)
        {
            ((FightHeroDetailView)o).ObjStars = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        /// <summary>
        /// ImageRare starts the run of UnityEngine.UI.Image fields, which continues through
        /// ImageRune1.
        /// </summary>
        static object get_ImageRare_3(ref object o)
        {
            return ((FightHeroDetailView)o).ImageRare;
        }
        /// <summary>
        /// Casting null to Image is allowed, so the interpreter can detach the reference by passing
        /// null.
        /// </summary>
        static void set_ImageRare_3(ref object o, object v)
        {
            ((FightHeroDetailView)o).ImageRare = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRune2_4(ref object o)
        {
            return ((FightHeroDetailView)o).ImageRune2;
        }
        static void set_ImageRune2_4(ref object o, object v)
        {
            ((FightHeroDetailView)o).ImageRune2 = (UnityEngine.UI.Image)v;
        }
        /// <summary>
        /// The Image fields are registered in declaration-lookup order, not grouped by name. For
        /// example, ImageRune2 takes suffix 4 and ImageRune1 takes suffix 8.
        /// </summary>
        static object get_ImageCharacter_5(ref object o)
        {
            return ((FightHeroDetailView)o).ImageCharacter;
        }
        static void set_ImageCharacter_5(ref object o, object v)
        {
            ((FightHeroDetailView)o).ImageCharacter = (UnityEngine.UI.Image)v;
        }
        static object get_ImageEquip1_6(ref object o)
        {
            return ((FightHeroDetailView)o).ImageEquip1;
        }
        static void set_ImageEquip1_6(ref object o, object v)
        {
            ((FightHeroDetailView)o).ImageEquip1 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageEquip2_7(ref object o)
        {
            return ((FightHeroDetailView)o).ImageEquip2;
        }
        static void set_ImageEquip2_7(ref object o, object v)
        {
            ((FightHeroDetailView)o).ImageEquip2 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRune1_8(ref object o)
        {
            return ((FightHeroDetailView)o).ImageRune1;
        }
        static void set_ImageRune1_8(ref object o, object v)
        {
            ((FightHeroDetailView)o).ImageRune1 = (UnityEngine.UI.Image)v;
        }
        /// <summary>
        /// HeroGraphic is typed as Spine.Unity.SkeletonGraphic, so this binding depends on the
        /// Spine Unity runtime being compiled into the host.
        /// </summary>
        static object get_HeroGraphic_9(ref object o)
        {
            return ((FightHeroDetailView)o).HeroGraphic;
        }
        /// <summary>
        /// A value that is not a SkeletonGraphic fails the cast here, and the field keeps its
        /// previous value.
        /// </summary>
        static void set_HeroGraphic_9(ref object o, object v)
        {
            ((FightHeroDetailView)o).HeroGraphic = (Spine.Unity.SkeletonGraphic)v;
        }
        /// <summary>
        /// DesName through DesMag are seven consecutive Text fields with suffixes 10 to 16. Each
        /// uses the same accessor shape.
        /// </summary>
        static object get_DesName_10(ref object o)
        {
            return ((FightHeroDetailView)o).DesName;
        }
        static void set_DesName_10(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesLv_11(ref object o)
        {
            return ((FightHeroDetailView)o).DesLv;
        }
        static void set_DesLv_11(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesLv = (UnityEngine.UI.Text)v;
        }
        static object get_DesRace_12(ref object o)
        {
            return ((FightHeroDetailView)o).DesRace;
        }
        static void set_DesRace_12(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesRace = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// The stat labels DesAtk, DesDef, DesSpd and DesMag are returned as Text components, not
        /// as numbers. Interpreted code sets what they show through the component.
        /// </summary>
        static object get_DesAtk_13(ref object o)
        {
            return ((FightHeroDetailView)o).DesAtk;
        }
        static void set_DesAtk_13(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesAtk = (UnityEngine.UI.Text)v;
        }
        static object get_DesDef_14(ref object o)
        {
            return ((FightHeroDetailView)o).DesDef;
        }
        static void set_DesDef_14(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesDef = (UnityEngine.UI.Text)v;
        }
        static object get_DesSpd_15(ref object o)
        {
            return ((FightHeroDetailView)o).DesSpd;
        }
        static void set_DesSpd_15(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesSpd = (UnityEngine.UI.Text)v;
        }
        static object get_DesMag_16(ref object o)
        {
            return ((FightHeroDetailView)o).DesMag;
        }
        static void set_DesMag_16(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesMag = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// TftRadarChart is the only field typed as UnityEngine.UI.Extensions.TFTRadarChart, so
        /// this binding needs that extension type to be present in the host assembly.
        /// </summary>
        static object get_TftRadarChart_17(ref object o)
        {
            return ((FightHeroDetailView)o).TftRadarChart;
        }
        /// <summary>
        /// The assignment replaces the chart reference itself. Changing the data shown on the chart
        /// would go through members of the returned object instead.
        /// </summary>
        static void set_TftRadarChart_17(ref object o, object v)
        {
            ((FightHeroDetailView)o).TftRadarChart = (UnityEngine.UI.Extensions.TFTRadarChart)v;
        }
        /// <summary>
        /// DesRune1 and DesRune2 are the Text fields that sit alongside the ImageRune1 and
        /// ImageRune2 fields registered earlier.
        /// </summary>
        static object get_DesRune1_18(ref object o)
        {
            return ((FightHeroDetailView)o).DesRune1;
        }
        static void set_DesRune1_18(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesRune1 = (UnityEngine.UI.Text)v;
        }
        static object get_DesRune2_19(ref object o)
        {
            return ((FightHeroDetailView)o).DesRune2;
        }
        static void set_DesRune2_19(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesRune2 = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// DesEquip1 and DesEquip2 follow the same pattern as the rune labels, with suffixes 20 and
        /// 21.
        /// </summary>
        static object get_DesEquip1_20(ref object o)
        {
            return ((FightHeroDetailView)o).DesEquip1;
        }
        static void set_DesEquip1_20(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesEquip1 = (UnityEngine.UI.Text)v;
        }
        static object get_DesEquip2_21(ref object o)
        {
            return ((FightHeroDetailView)o).DesEquip2;
        }
        static void set_DesEquip2_21(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesEquip2 = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// DesTitle is the last Text field registered, with suffix 22.
        /// </summary>
        static object get_DesTitle_22(ref object o)
        {
            return ((FightHeroDetailView)o).DesTitle;
        }
        static void set_DesTitle_22(ref object o, object v)
        {
            ((FightHeroDetailView)o).DesTitle = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// BtnEx is exposed as a plain GameObject, so any Button component on it must be reached
        /// through the object returned here.
        /// </summary>
        static object get_BtnEx_23(ref object o)
        {
            return ((FightHeroDetailView)o).BtnEx;
        }
        /// <summary>
        /// The value must be a GameObject or null. Passing a component instead, such as a Button,
        /// fails the cast.
        /// </summary>
        static void set_BtnEx_23(ref object o, object v)
        {
            ((FightHeroDetailView)o).BtnEx = (UnityEngine.GameObject)v;
        }
    }
}
