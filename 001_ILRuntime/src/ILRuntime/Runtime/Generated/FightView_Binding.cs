/*
 * Gives interpreted script code fast access to nineteen public fields of FightView, skipping
 * reflection on each read or write. Register looks each field up by name and registers a getter
 * and a setter for it with the interpreter's AppDomain. Each getter casts the owner object to
 * FightView and returns the field's value as an object. Each setter casts the owner to FightView
 * and the new value to the field's declared type, then assigns it. The accessors only come into
 * play for an AppDomain that Register has been called on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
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
    /// Every accessor here is static and acts on whichever FightView instance it is given, so one
    /// registration serves all FightView objects.
    /// </summary>
    unsafe class FightView_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate AniEndRound_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate AniEndRound_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjAutoFightOn_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjAutoFightOn_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate BtnRoundEnd_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate BtnRoundEnd_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjPhasePlayer_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjPhasePlayer_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjPhaseEnemy_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjPhaseEnemy_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjPhaseWordPlayer_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjPhaseWordPlayer_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjPhaseWordEnemy_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjPhaseWordEnemy_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate HeroInfo_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate HeroInfo_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate FightSkillTipsView_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate FightSkillTipsView_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate BtnSetting_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate BtnSetting_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate BtnAutoFight_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate BtnAutoFight_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjDayAndNightRayCast_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjDayAndNightRayCast_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjDayAndNightPanel_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjDayAndNightPanel_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate DesSpdVs_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate DesSpdVs_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate RoleSliderCanvasGroup_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate RoleSliderCanvasGroup_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate SliderMp_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate SliderMp_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate DayNightPosObjs_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate DayNightPosObjs_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjSun_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjSun_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjMoon_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjMoon_Set;

        /// <summary>
        /// Links each FightView field to its accessors by name. Each getter and setter pair is
        /// registered against the same FieldInfo, so reads and writes of that field are routed
        /// together.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on FightView itself, so a field
            // inherited from a base class would not be found. Public leaves out private and
            // internal fields. Both Instance and Static are included, so the lookup works whether
            // or not a field is static.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            // The global:: prefix selects the top-level FightView, not any type of that name
            // inside ILRuntime.Runtime.Generated.
            Type type = typeof(global::FightView);
            // GetField returns null when FightView declares no public field with this name, for
            // example after a rename, so these strings have to be kept in step with the class.
            field = type.GetField("AniEndRound", flag);
            // The getter and setter are registered against the same FieldInfo object, so the
            // AppDomain finds them both through the one field they serve.
            app.RegisterCLRFieldGetter(field, get_AniEndRound_0);
            app.RegisterCLRFieldSetter(field, set_AniEndRound_0);
            field = type.GetField("ObjAutoFightOn", flag);
            app.RegisterCLRFieldGetter(field, get_ObjAutoFightOn_1);
            app.RegisterCLRFieldSetter(field, set_ObjAutoFightOn_1);
            field = type.GetField("BtnRoundEnd", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRoundEnd_2);
            app.RegisterCLRFieldSetter(field, set_BtnRoundEnd_2);
            field = type.GetField("ObjPhasePlayer", flag);
            app.RegisterCLRFieldGetter(field, get_ObjPhasePlayer_3);
            app.RegisterCLRFieldSetter(field, set_ObjPhasePlayer_3);
            field = type.GetField("ObjPhaseEnemy", flag);
            app.RegisterCLRFieldGetter(field, get_ObjPhaseEnemy_4);
            app.RegisterCLRFieldSetter(field, set_ObjPhaseEnemy_4);
            field = type.GetField("ObjPhaseWordPlayer", flag);
            app.RegisterCLRFieldGetter(field, get_ObjPhaseWordPlayer_5);
            app.RegisterCLRFieldSetter(field, set_ObjPhaseWordPlayer_5);
            field = type.GetField("ObjPhaseWordEnemy", flag);
            app.RegisterCLRFieldGetter(field, get_ObjPhaseWordEnemy_6);
            app.RegisterCLRFieldSetter(field, set_ObjPhaseWordEnemy_6);
            field = type.GetField("HeroInfo", flag);
            app.RegisterCLRFieldGetter(field, get_HeroInfo_7);
            app.RegisterCLRFieldSetter(field, set_HeroInfo_7);
            field = type.GetField("FightSkillTipsView", flag);
            app.RegisterCLRFieldGetter(field, get_FightSkillTipsView_8);
            app.RegisterCLRFieldSetter(field, set_FightSkillTipsView_8);
            field = type.GetField("BtnSetting", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSetting_9);
            app.RegisterCLRFieldSetter(field, set_BtnSetting_9);
            field = type.GetField("BtnAutoFight", flag);
            app.RegisterCLRFieldGetter(field, get_BtnAutoFight_10);
            app.RegisterCLRFieldSetter(field, set_BtnAutoFight_10);
            field = type.GetField("ObjDayAndNightRayCast", flag);
            app.RegisterCLRFieldGetter(field, get_ObjDayAndNightRayCast_11);
            app.RegisterCLRFieldSetter(field, set_ObjDayAndNightRayCast_11);
            field = type.GetField("ObjDayAndNightPanel", flag);
            app.RegisterCLRFieldGetter(field, get_ObjDayAndNightPanel_12);
            app.RegisterCLRFieldSetter(field, set_ObjDayAndNightPanel_12);
            field = type.GetField("DesSpdVs", flag);
            app.RegisterCLRFieldGetter(field, get_DesSpdVs_13);
            app.RegisterCLRFieldSetter(field, set_DesSpdVs_13);
            field = type.GetField("RoleSliderCanvasGroup", flag);
            app.RegisterCLRFieldGetter(field, get_RoleSliderCanvasGroup_14);
            app.RegisterCLRFieldSetter(field, set_RoleSliderCanvasGroup_14);
            field = type.GetField("SliderMp", flag);
            app.RegisterCLRFieldGetter(field, get_SliderMp_15);
            app.RegisterCLRFieldSetter(field, set_SliderMp_15);
            // DayNightPosObjs is a List<Transform>. Its accessors pass the list reference itself,
            // so interpreted code that adds to or removes from the returned list changes the list
            // FightView holds.
            field = type.GetField("DayNightPosObjs", flag);
            app.RegisterCLRFieldGetter(field, get_DayNightPosObjs_16);
            app.RegisterCLRFieldSetter(field, set_DayNightPosObjs_16);
            field = type.GetField("ObjSun", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSun_17);
            app.RegisterCLRFieldSetter(field, set_ObjSun_17);
            field = type.GetField("ObjMoon", flag);
            app.RegisterCLRFieldGetter(field, get_ObjMoon_18);
            app.RegisterCLRFieldSetter(field, set_ObjMoon_18);


        }



        /// <summary>
        /// This is the pattern every getter follows. The cast to FightView throws
        /// InvalidCastException if o is another type, and a null o throws NullReferenceException at
        /// the field access. A null field simply comes back as null.
        /// </summary>
        static object get_AniEndRound_0(ref object o)
        {
            return ((global::FightView)o).AniEndRound;
        }
        /// <summary>
        /// This is the pattern every setter follows. v is cast to the field's declared type, here
        /// CanvasGroup. A null v is accepted and clears the field, while a value of any other type
        /// throws InvalidCastException before anything is assigned.
        /// </summary>
        static void set_AniEndRound_0(ref object o, object v)
        {
            ((global::FightView)o).AniEndRound = (UnityEngine.CanvasGroup)v;
        }
        static object get_ObjAutoFightOn_1(ref object o)
        {
            return ((global::FightView)o).ObjAutoFightOn;
        }
        static void set_ObjAutoFightOn_1(ref object o, object v)
        {
            ((global::FightView)o).ObjAutoFightOn = (UnityEngine.GameObject)v;
        }
        static object get_BtnRoundEnd_2(ref object o)
        {
            return ((global::FightView)o).BtnRoundEnd;
        }
        static void set_BtnRoundEnd_2(ref object o, object v)
        {
            ((global::FightView)o).BtnRoundEnd = (UnityEngine.GameObject)v;
        }
        static object get_ObjPhasePlayer_3(ref object o)
        {
            return ((global::FightView)o).ObjPhasePlayer;
        }
        static void set_ObjPhasePlayer_3(ref object o, object v)
        {
            ((global::FightView)o).ObjPhasePlayer = (UnityEngine.GameObject)v;
        }
        static object get_ObjPhaseEnemy_4(ref object o)
        {
            return ((global::FightView)o).ObjPhaseEnemy;
        }
        static void set_ObjPhaseEnemy_4(ref object o, object v)
        {
            ((global::FightView)o).ObjPhaseEnemy = (UnityEngine.GameObject)v;
        }
        static object get_ObjPhaseWordPlayer_5(ref object o)
        {
            return ((global::FightView)o).ObjPhaseWordPlayer;
        }
        static void set_ObjPhaseWordPlayer_5(ref object o, object v)
        {
            ((global::FightView)o).ObjPhaseWordPlayer = (UnityEngine.GameObject)v;
        }
        static object get_ObjPhaseWordEnemy_6(ref object o)
        {
            return ((global::FightView)o).ObjPhaseWordEnemy;
        }
        static void set_ObjPhaseWordEnemy_6(ref object o, object v)
        {
            ((global::FightView)o).ObjPhaseWordEnemy = (UnityEngine.GameObject)v;
        }
        static object get_HeroInfo_7(ref object o)
        {
            return ((global::FightView)o).HeroInfo;
        }
        /// <summary>
        /// The cast targets FightHeroInfo, the declared type of HeroInfo, so the value supplied
        /// must be a FightHeroInfo or a class derived from it.
        /// </summary>
        static void set_HeroInfo_7(ref object o, object v)
        {
            ((global::FightView)o).HeroInfo = (global::FightHeroInfo)v;
        }
        static object get_FightSkillTipsView_8(ref object o)
        {
            return ((global::FightView)o).FightSkillTipsView;
        }
        static void set_FightSkillTipsView_8(ref object o, object v)
        {
            ((global::FightView)o).FightSkillTipsView = (global::FightSkillTipsView)v;
        }
        static object get_BtnSetting_9(ref object o)
        {
            return ((global::FightView)o).BtnSetting;
        }
        static void set_BtnSetting_9(ref object o, object v)
        {
            ((global::FightView)o).BtnSetting = (UnityEngine.GameObject)v;
        }
        static object get_BtnAutoFight_10(ref object o)
        {
            return ((global::FightView)o).BtnAutoFight;
        }
        static void set_BtnAutoFight_10(ref object o, object v)
        {
            ((global::FightView)o).BtnAutoFight = (UnityEngine.GameObject)v;
        }
        static object get_ObjDayAndNightRayCast_11(ref object o)
        {
            return ((global::FightView)o).ObjDayAndNightRayCast;
        }
        static void set_ObjDayAndNightRayCast_11(ref object o, object v)
        {
            ((global::FightView)o).ObjDayAndNightRayCast = (UnityEngine.GameObject)v;
        }
        static object get_ObjDayAndNightPanel_12(ref object o)
        {
            return ((global::FightView)o).ObjDayAndNightPanel;
        }
        static void set_ObjDayAndNightPanel_12(ref object o, object v)
        {
            ((global::FightView)o).ObjDayAndNightPanel = (UnityEngine.GameObject)v;
        }
        static object get_DesSpdVs_13(ref object o)
        {
            return ((global::FightView)o).DesSpdVs;
        }
        /// <summary>
        /// This is a plain CLR cast, like the other setters that assign Unity types. A Unity object
        /// that has already been destroyed is still of the right CLR type, so it passes the cast
        /// and is stored.
        /// </summary>
        static void set_DesSpdVs_13(ref object o, object v)
        {
            ((global::FightView)o).DesSpdVs = (UnityEngine.UI.Text)v;
        }
        static object get_RoleSliderCanvasGroup_14(ref object o)
        {
            return ((global::FightView)o).RoleSliderCanvasGroup;
        }
        static void set_RoleSliderCanvasGroup_14(ref object o, object v)
        {
            ((global::FightView)o).RoleSliderCanvasGroup = (UnityEngine.CanvasGroup)v;
        }
        /// <summary>
        /// Getters return the stored reference, not a copy, so interpreted code that changes the
        /// returned Slider changes the one FightView holds.
        /// </summary>
        static object get_SliderMp_15(ref object o)
        {
            return ((global::FightView)o).SliderMp;
        }
        static void set_SliderMp_15(ref object o, object v)
        {
            ((global::FightView)o).SliderMp = (UnityEngine.UI.Slider)v;
        }
        static object get_DayNightPosObjs_16(ref object o)
        {
            return ((global::FightView)o).DayNightPosObjs;
        }
        /// <summary>
        /// The cast accepts only a List&lt;Transform&gt; or a subclass of it. Another collection
        /// type, such as a Transform array, throws InvalidCastException even if it holds the same
        /// elements.
        /// </summary>
        static void set_DayNightPosObjs_16(ref object o, object v)
        {
            ((global::FightView)o).DayNightPosObjs = (System.Collections.Generic.List<UnityEngine.Transform>)v;
        }
        static object get_ObjSun_17(ref object o)
        {
            return ((global::FightView)o).ObjSun;
        }
        static void set_ObjSun_17(ref object o, object v)
        {
            ((global::FightView)o).ObjSun = (UnityEngine.GameObject)v;
        }
        static object get_ObjMoon_18(ref object o)
        {
            return ((global::FightView)o).ObjMoon;
        }
        /// <summary>
        /// The numeric suffixes only keep the accessor names unique. Numbering starts at 0 with
        /// AniEndRound, which gives ObjMoon, the nineteenth field registered, the suffix 18.
        /// </summary>
        static void set_ObjMoon_18(ref object o, object v)
        {
            ((global::FightView)o).ObjMoon = (UnityEngine.GameObject)v;
        }


    }
}
