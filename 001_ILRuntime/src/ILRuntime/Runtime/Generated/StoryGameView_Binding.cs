/*
 * Gives the ILRuntime AppDomain direct, typed read and write access to 30 public fields of the
 * host class StoryGameView. Register looks up each field by name through reflection and pairs it
 * with a small static getter and setter, which cast the untyped instance and value back to their
 * real types. Register must run on the AppDomain before interpreted code touches these fields so
 * that the delegates are on hand. The getters and setters share no state; each one works only on
 * the object passed in.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members: Register, plus one getter and one setter per field, numbered _0
    /// to _29 in the order Register lists them.
    /// </summary>
    unsafe class StoryGameView_Binding
    {
        /// <summary>
        /// Makes two calls per field: RegisterCLRFieldGetter, then RegisterCLRFieldSetter, each
        /// with the same FieldInfo. A field added to StoryGameView is covered only if it gets its
        /// own lookup here and its own getter and setter pair below.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to fields declared on StoryGameView itself, so a public
            // field inherited from a base class is not found. Instance and Static together let a
            // field match whether or not it is static.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // global:: makes the name resolve to the StoryGameView in the global namespace, not a
            // type of the same name under ILRuntime.Runtime.Generated.
            Type type = typeof(global::StoryGameView);
            // GetField matches the exact, case-sensitive name and returns null if StoryGameView
            // has no public field of that name under these flags. A rename on the host class
            // therefore has to be mirrored in this string.
            field = type.GetField("SkeletonGraphic", flag);
            // The getter and setter are passed as method groups and take their delegate type from
            // the parameter types of these Register methods.
            app.RegisterCLRFieldGetter(field, get_SkeletonGraphic_0);
            app.RegisterCLRFieldSetter(field, set_SkeletonGraphic_0);
            field = type.GetField("DesTotalTakeCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesTotalTakeCount_1);
            app.RegisterCLRFieldSetter(field, set_DesTotalTakeCount_1);
            field = type.GetField("DesGetSoul", flag);
            app.RegisterCLRFieldGetter(field, get_DesGetSoul_2);
            app.RegisterCLRFieldSetter(field, set_DesGetSoul_2);
            field = type.GetField("ObjMaskAll", flag);
            app.RegisterCLRFieldGetter(field, get_ObjMaskAll_3);
            app.RegisterCLRFieldSetter(field, set_ObjMaskAll_3);
            field = type.GetField("ObjChapterFx", flag);
            app.RegisterCLRFieldGetter(field, get_ObjChapterFx_4);
            app.RegisterCLRFieldSetter(field, set_ObjChapterFx_4);
            field = type.GetField("YuanZhengPanel", flag);
            app.RegisterCLRFieldGetter(field, get_YuanZhengPanel_5);
            app.RegisterCLRFieldSetter(field, set_YuanZhengPanel_5);
            field = type.GetField("DesYuanZhengInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesYuanZhengInfo_6);
            app.RegisterCLRFieldSetter(field, set_DesYuanZhengInfo_6);
            // StoryItem is a whole List<StoryItem>, so the delegates read or replace the list
            // reference; they do not reach into its elements.
            field = type.GetField("StoryItem", flag);
            app.RegisterCLRFieldGetter(field, get_StoryItem_7);
            app.RegisterCLRFieldSetter(field, set_StoryItem_7);
            field = type.GetField("BlessingPanel", flag);
            app.RegisterCLRFieldGetter(field, get_BlessingPanel_8);
            app.RegisterCLRFieldSetter(field, set_BlessingPanel_8);
            // The field name is used exactly as BtnSetTitile; the lookup only works while the host
            // field keeps this spelling.
            field = type.GetField("BtnSetTitile", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSetTitile_9);
            app.RegisterCLRFieldSetter(field, set_BtnSetTitile_9);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_10);
            app.RegisterCLRFieldSetter(field, set_DesName_10);
            field = type.GetField("DesActionCostFood", flag);
            app.RegisterCLRFieldGetter(field, get_DesActionCostFood_11);
            app.RegisterCLRFieldSetter(field, set_DesActionCostFood_11);
            field = type.GetField("ObjArrow", flag);
            app.RegisterCLRFieldGetter(field, get_ObjArrow_12);
            app.RegisterCLRFieldSetter(field, set_ObjArrow_12);
            field = type.GetField("DesFatigue", flag);
            app.RegisterCLRFieldGetter(field, get_DesFatigue_13);
            app.RegisterCLRFieldSetter(field, set_DesFatigue_13);
            field = type.GetField("DesFatigueTimeDown", flag);
            app.RegisterCLRFieldGetter(field, get_DesFatigueTimeDown_14);
            app.RegisterCLRFieldSetter(field, set_DesFatigueTimeDown_14);
            field = type.GetField("BtnGoFar", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGoFar_15);
            app.RegisterCLRFieldSetter(field, set_BtnGoFar_15);
            field = type.GetField("ObjYuanZhengTime", flag);
            app.RegisterCLRFieldGetter(field, get_ObjYuanZhengTime_16);
            app.RegisterCLRFieldSetter(field, set_ObjYuanZhengTime_16);
            field = type.GetField("BtnGetYuanZhengRewards", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGetYuanZhengRewards_17);
            app.RegisterCLRFieldSetter(field, set_BtnGetYuanZhengRewards_17);
            field = type.GetField("DesYuanZheng", flag);
            app.RegisterCLRFieldGetter(field, get_DesYuanZheng_18);
            app.RegisterCLRFieldSetter(field, set_DesYuanZheng_18);
            field = type.GetField("BtnGoFight", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGoFight_19);
            app.RegisterCLRFieldSetter(field, set_BtnGoFight_19);
            field = type.GetField("DesChapterNum", flag);
            app.RegisterCLRFieldGetter(field, get_DesChapterNum_20);
            app.RegisterCLRFieldSetter(field, set_DesChapterNum_20);
            field = type.GetField("DesChapterName", flag);
            app.RegisterCLRFieldGetter(field, get_DesChapterName_21);
            app.RegisterCLRFieldSetter(field, set_DesChapterName_21);
            // The four point lists are HumPoints, UnDeadPoints, NightPoints and DemoPoints. Each
            // is registered like the other fields, as a single List<Transform> value.
            field = type.GetField("HumPoints", flag);
            app.RegisterCLRFieldGetter(field, get_HumPoints_22);
            app.RegisterCLRFieldSetter(field, set_HumPoints_22);
            field = type.GetField("UnDeadPoints", flag);
            app.RegisterCLRFieldGetter(field, get_UnDeadPoints_23);
            app.RegisterCLRFieldSetter(field, set_UnDeadPoints_23);
            field = type.GetField("NightPoints", flag);
            app.RegisterCLRFieldGetter(field, get_NightPoints_24);
            app.RegisterCLRFieldSetter(field, set_NightPoints_24);
            field = type.GetField("DemoPoints", flag);
            app.RegisterCLRFieldGetter(field, get_DemoPoints_25);
            app.RegisterCLRFieldSetter(field, set_DemoPoints_25);
            // ObjRaceMaps is a List<GameObject>, unlike the Obj fields around it, which each hold
            // a single GameObject.
            field = type.GetField("ObjRaceMaps", flag);
            app.RegisterCLRFieldGetter(field, get_ObjRaceMaps_26);
            app.RegisterCLRFieldSetter(field, set_ObjRaceMaps_26);
            field = type.GetField("DesComputeDay", flag);
            app.RegisterCLRFieldGetter(field, get_DesComputeDay_27);
            app.RegisterCLRFieldSetter(field, set_DesComputeDay_27);
            field = type.GetField("BtnArrowGo", flag);
            app.RegisterCLRFieldGetter(field, get_BtnArrowGo_28);
            app.RegisterCLRFieldSetter(field, set_BtnArrowGo_28);
            // BtnArrowBack is the last entry, index 29, so Register sets up 30 getter and setter
            // pairs in all.
            field = type.GetField("BtnArrowBack", flag);
            app.RegisterCLRFieldGetter(field, get_BtnArrowBack_29);
            app.RegisterCLRFieldSetter(field, set_BtnArrowBack_29);
        }

        /// <summary>
        /// Every getter casts the untyped instance to StoryGameView and returns the field value as
        /// object. If o is null, the cast passes but the member access throws
        /// NullReferenceException. An object of an unrelated type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        static object get_SkeletonGraphic_0(ref object o)
        {
            return ((global::StoryGameView)o).SkeletonGraphic;
        }
        /// <summary>
        /// Every setter casts the instance and the value to their declared types and stores the
        /// value in the field. A null v passes the cast and clears the field. A v of the wrong type
        /// throws InvalidCastException before anything is stored.
        /// </summary>
        static void set_SkeletonGraphic_0(ref object o, object v)
        {
            ((global::StoryGameView)o).SkeletonGraphic = (Spine.Unity.SkeletonGraphic)v;
        }
        /// <summary>
        /// DesTotalTakeCount is a UnityEngine.UI.Text, so the object returned is the component
        /// itself, not its text string.
        /// </summary>
        static object get_DesTotalTakeCount_1(ref object o)
        {
            return ((global::StoryGameView)o).DesTotalTakeCount;
        }
        static void set_DesTotalTakeCount_1(ref object o, object v)
        {
            ((global::StoryGameView)o).DesTotalTakeCount = (UnityEngine.UI.Text)v;
        }
        static object get_DesGetSoul_2(ref object o)
        {
            return ((global::StoryGameView)o).DesGetSoul;
        }
        static void set_DesGetSoul_2(ref object o, object v)
        {
            ((global::StoryGameView)o).DesGetSoul = (UnityEngine.UI.Text)v;
        }
        static object get_ObjMaskAll_3(ref object o)
        {
            return ((global::StoryGameView)o).ObjMaskAll;
        }
        static void set_ObjMaskAll_3(ref object o, object v)
        {
            ((global::StoryGameView)o).ObjMaskAll = (UnityEngine.GameObject)v;
        }
        static object get_ObjChapterFx_4(ref object o)
        {
            return ((global::StoryGameView)o).ObjChapterFx;
        }
        static void set_ObjChapterFx_4(ref object o, object v)
        {
            ((global::StoryGameView)o).ObjChapterFx = (UnityEngine.GameObject)v;
        }
        static object get_YuanZhengPanel_5(ref object o)
        {
            return ((global::StoryGameView)o).YuanZhengPanel;
        }
        /// <summary>
        /// The setter for YuanZhengPanel casts to global::YuanZhengPanel, a host type with the same
        /// name as the field, so the value must be that exact type or one derived from it.
        /// </summary>
        static void set_YuanZhengPanel_5(ref object o, object v)
        {
            ((global::StoryGameView)o).YuanZhengPanel = (global::YuanZhengPanel)v;
        }
        static object get_DesYuanZhengInfo_6(ref object o)
        {
            return ((global::StoryGameView)o).DesYuanZhengInfo;
        }
        static void set_DesYuanZhengInfo_6(ref object o, object v)
        {
            ((global::StoryGameView)o).DesYuanZhengInfo = (UnityEngine.UI.Text)v;
        }
        static object get_StoryItem_7(ref object o)
        {
            return ((global::StoryGameView)o).StoryItem;
        }
        /// <summary>
        /// The cast is to List&lt;StoryItem&gt; exactly. A list with another element type, even a
        /// compatible one, throws InvalidCastException rather than being converted.
        /// </summary>
        static void set_StoryItem_7(ref object o, object v)
        {
            ((global::StoryGameView)o).StoryItem = (System.Collections.Generic.List<global::StoryItem>)v;
        }
        static object get_BlessingPanel_8(ref object o)
        {
            return ((global::StoryGameView)o).BlessingPanel;
        }
        static void set_BlessingPanel_8(ref object o, object v)
        {
            ((global::StoryGameView)o).BlessingPanel = (global::BlessingPanel)v;
        }
        static object get_BtnSetTitile_9(ref object o)
        {
            return ((global::StoryGameView)o).BtnSetTitile;
        }
        /// <summary>
        /// BtnSetTitile holds a UiSlot, the only field here of that host type, so its setter
        /// accepts no GameObject or Text.
        /// </summary>
        static void set_BtnSetTitile_9(ref object o, object v)
        {
            ((global::StoryGameView)o).BtnSetTitile = (global::UiSlot)v;
        }
        static object get_DesName_10(ref object o)
        {
            return ((global::StoryGameView)o).DesName;
        }
        static void set_DesName_10(ref object o, object v)
        {
            ((global::StoryGameView)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesActionCostFood_11(ref object o)
        {
            return ((global::StoryGameView)o).DesActionCostFood;
        }
        static void set_DesActionCostFood_11(ref object o, object v)
        {
            ((global::StoryGameView)o).DesActionCostFood = (UnityEngine.UI.Text)v;
        }
        static object get_ObjArrow_12(ref object o)
        {
            return ((global::StoryGameView)o).ObjArrow;
        }
        static void set_ObjArrow_12(ref object o, object v)
        {
            ((global::StoryGameView)o).ObjArrow = (UnityEngine.GameObject)v;
        }
        static object get_DesFatigue_13(ref object o)
        {
            return ((global::StoryGameView)o).DesFatigue;
        }
        static void set_DesFatigue_13(ref object o, object v)
        {
            ((global::StoryGameView)o).DesFatigue = (UnityEngine.UI.Text)v;
        }
        static object get_DesFatigueTimeDown_14(ref object o)
        {
            return ((global::StoryGameView)o).DesFatigueTimeDown;
        }
        static void set_DesFatigueTimeDown_14(ref object o, object v)
        {
            ((global::StoryGameView)o).DesFatigueTimeDown = (UnityEngine.UI.Text)v;
        }
        static object get_BtnGoFar_15(ref object o)
        {
            return ((global::StoryGameView)o).BtnGoFar;
        }
        static void set_BtnGoFar_15(ref object o, object v)
        {
            ((global::StoryGameView)o).BtnGoFar = (UnityEngine.GameObject)v;
        }
        static object get_ObjYuanZhengTime_16(ref object o)
        {
            return ((global::StoryGameView)o).ObjYuanZhengTime;
        }
        static void set_ObjYuanZhengTime_16(ref object o, object v)
        {
            ((global::StoryGameView)o).ObjYuanZhengTime = (UnityEngine.GameObject)v;
        }
        static object get_BtnGetYuanZhengRewards_17(ref object o)
        {
            return ((global::StoryGameView)o).BtnGetYuanZhengRewards;
        }
        static void set_BtnGetYuanZhengRewards_17(ref object o, object v)
        {
            ((global::StoryGameView)o).BtnGetYuanZhengRewards = (UnityEngine.GameObject)v;
        }
        static object get_DesYuanZheng_18(ref object o)
        {
            return ((global::StoryGameView)o).DesYuanZheng;
        }
        static void set_DesYuanZheng_18(ref object o, object v)
        {
            ((global::StoryGameView)o).DesYuanZheng = (UnityEngine.UI.Text)v;
        }
        static object get_BtnGoFight_19(ref object o)
        {
            return ((global::StoryGameView)o).BtnGoFight;
        }
        static void set_BtnGoFight_19(ref object o, object v)
        {
            ((global::StoryGameView)o).BtnGoFight = (UnityEngine.GameObject)v;
        }
        static object get_DesChapterNum_20(ref object o)
        {
            return ((global::StoryGameView)o).DesChapterNum;
        }
        static void set_DesChapterNum_20(ref object o, object v)
        {
            ((global::StoryGameView)o).DesChapterNum = (UnityEngine.UI.Text)v;
        }
        static object get_DesChapterName_21(ref object o)
        {
            return ((global::StoryGameView)o).DesChapterName;
        }
        static void set_DesChapterName_21(ref object o, object v)
        {
            ((global::StoryGameView)o).DesChapterName = (UnityEngine.UI.Text)v;
        }
        static object get_HumPoints_22(ref object o)
        {
            return ((global::StoryGameView)o).HumPoints;
        }
        /// <summary>
        /// HumPoints is replaced as a whole list reference. Other code that still holds the old
        /// list keeps seeing it and does not see the new one.
        /// </summary>
        static void set_HumPoints_22(ref object o, object v)
        {
            ((global::StoryGameView)o).HumPoints = (System.Collections.Generic.List<UnityEngine.Transform>)v;
        }
        static object get_UnDeadPoints_23(ref object o)
        {
            return ((global::StoryGameView)o).UnDeadPoints;
        }
        static void set_UnDeadPoints_23(ref object o, object v)
        {
            ((global::StoryGameView)o).UnDeadPoints = (System.Collections.Generic.List<UnityEngine.Transform>)v;
        }
        static object get_NightPoints_24(ref object o)
        {
            return ((global::StoryGameView)o).NightPoints;
        }
        static void set_NightPoints_24(ref object o, object v)
        {
            ((global::StoryGameView)o).NightPoints = (System.Collections.Generic.List<UnityEngine.Transform>)v;
        }
        static object get_DemoPoints_25(ref object o)
        {
            return ((global::StoryGameView)o).DemoPoints;
        }
        static void set_DemoPoints_25(ref object o, object v)
        {
            ((global::StoryGameView)o).DemoPoints = (System.Collections.Generic.List<UnityEngine.Transform>)v;
        }
        static object get_ObjRaceMaps_26(ref object o)
        {
            return ((global::StoryGameView)o).ObjRaceMaps;
        }
        /// <summary>
        /// ObjRaceMaps follows the same whole-list replacement as the point lists, and its cast
        /// rule is List&lt;GameObject&gt;.
        /// </summary>
        static void set_ObjRaceMaps_26(ref object o, object v)
        {
            ((global::StoryGameView)o).ObjRaceMaps = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_DesComputeDay_27(ref object o)
        {
            return ((global::StoryGameView)o).DesComputeDay;
        }
        static void set_DesComputeDay_27(ref object o, object v)
        {
            ((global::StoryGameView)o).DesComputeDay = (UnityEngine.UI.Text)v;
        }
        static object get_BtnArrowGo_28(ref object o)
        {
            return ((global::StoryGameView)o).BtnArrowGo;
        }
        static void set_BtnArrowGo_28(ref object o, object v)
        {
            ((global::StoryGameView)o).BtnArrowGo = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// The getters for BtnArrowGo and BtnArrowBack return the GameObject reference, or null if
        /// the field was never assigned.
        /// </summary>
        static object get_BtnArrowBack_29(ref object o)
        {
            return ((global::StoryGameView)o).BtnArrowBack;
        }
        /// <summary>
        /// The last setter follows the same pattern as the others: cast the instance, cast the
        /// value to GameObject, then assign, with no checks in between.
        /// </summary>
        static void set_BtnArrowBack_29(ref object o, object v)
        {
            ((global::StoryGameView)o).BtnArrowBack = (UnityEngine.GameObject)v;
        }
    }
}
