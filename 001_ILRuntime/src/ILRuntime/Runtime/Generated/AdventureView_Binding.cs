/*
 * Lets ILRuntime script code read and write 26 fields of the host AdventureView class through
 * direct accessor delegates. Register looks up each field by name with reflection once. It then
 * hands the app domain a getter and a setter for that field, pairing each FieldInfo with the
 * static accessor pair carrying the same numeric suffix. Each accessor casts the boxed instance to
 * AdventureView and reads or assigns the field directly. Register has to be called on the app
 * domain before these accessors can be reached through it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AdventureView_Binding
    {
        /// <summary>
        /// Registers fields in a fixed order, and each FieldInfo is paired with the accessors whose
        /// suffix matches its position: 0 for CanvasGroupTipLvup up to 25 for BtnTaskMask. Adding,
        /// removing or reordering a field means keeping the GetField string, both registrations and
        /// the accessor names in step.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to fields declared on AdventureView itself, so a field
            // moved to a base class would not be found. Without NonPublic only public fields
            // match, while Instance plus Static admit either kind.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            // A single FieldInfo variable is reused for every pair, so each getter and setter
            // registration must follow directly after the GetField call it belongs to.
            FieldInfo field;
            Type[] args;
            // global:: binds this to the AdventureView in the global namespace rather than to any
            // type of that name inside ILRuntime.Runtime.Generated.
            Type type = typeof(global::AdventureView);

            // GetField matches the name exactly and case-sensitively and returns null when
            // AdventureView has no such field, so every string here must track a field name
            // declared there.
            field = type.GetField("CanvasGroupTipLvup", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupTipLvup_0);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupTipLvup_0);
            field = type.GetField("ObjTaskTip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTaskTip_1);
            app.RegisterCLRFieldSetter(field, set_ObjTaskTip_1);
            field = type.GetField("DesTips", flag);
            app.RegisterCLRFieldGetter(field, get_DesTips_2);
            app.RegisterCLRFieldSetter(field, set_DesTips_2);
            field = type.GetField("CanvasGroupEnemyPanel", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupEnemyPanel_3);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupEnemyPanel_3);
            field = type.GetField("CanvasGroupEvent", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupEvent_4);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupEvent_4);
            field = type.GetField("DesRoleMageValue", flag);
            app.RegisterCLRFieldGetter(field, get_DesRoleMageValue_5);
            app.RegisterCLRFieldSetter(field, set_DesRoleMageValue_5);
            field = type.GetField("SliderRoleMp", flag);
            app.RegisterCLRFieldGetter(field, get_SliderRoleMp_6);
            app.RegisterCLRFieldSetter(field, set_SliderRoleMp_6);
            field = type.GetField("DesFood", flag);
            app.RegisterCLRFieldGetter(field, get_DesFood_7);
            app.RegisterCLRFieldSetter(field, set_DesFood_7);
            field = type.GetField("DesSoul", flag);
            app.RegisterCLRFieldGetter(field, get_DesSoul_8);
            app.RegisterCLRFieldSetter(field, set_DesSoul_8);
            field = type.GetField("Skeleton", flag);
            app.RegisterCLRFieldGetter(field, get_Skeleton_9);
            app.RegisterCLRFieldSetter(field, set_Skeleton_9);
            field = type.GetField("DesEventInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesEventInfo_10);
            app.RegisterCLRFieldSetter(field, set_DesEventInfo_10);
            field = type.GetField("DesStageName", flag);
            app.RegisterCLRFieldGetter(field, get_DesStageName_11);
            app.RegisterCLRFieldSetter(field, set_DesStageName_11);
            field = type.GetField("HeroItemsPlayer", flag);
            app.RegisterCLRFieldGetter(field, get_HeroItemsPlayer_12);
            app.RegisterCLRFieldSetter(field, set_HeroItemsPlayer_12);
            field = type.GetField("DayNightPos", flag);
            app.RegisterCLRFieldGetter(field, get_DayNightPos_13);
            app.RegisterCLRFieldSetter(field, set_DayNightPos_13);
            field = type.GetField("ObjMoon", flag);
            app.RegisterCLRFieldGetter(field, get_ObjMoon_14);
            app.RegisterCLRFieldSetter(field, set_ObjMoon_14);
            field = type.GetField("ObjSun", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSun_15);
            app.RegisterCLRFieldSetter(field, set_ObjSun_15);
            field = type.GetField("BtnTitle", flag);
            app.RegisterCLRFieldGetter(field, get_BtnTitle_16);
            app.RegisterCLRFieldSetter(field, set_BtnTitle_16);
            field = type.GetField("ProPropItem", flag);
            app.RegisterCLRFieldGetter(field, get_ProPropItem_17);
            app.RegisterCLRFieldSetter(field, set_ProPropItem_17);
            field = type.GetField("BtnAttack", flag);
            app.RegisterCLRFieldGetter(field, get_BtnAttack_18);
            app.RegisterCLRFieldSetter(field, set_BtnAttack_18);
            field = type.GetField("HeroItemsEnemy", flag);
            app.RegisterCLRFieldGetter(field, get_HeroItemsEnemy_19);
            app.RegisterCLRFieldSetter(field, set_HeroItemsEnemy_19);
            field = type.GetField("OnDestroyGame", flag);
            app.RegisterCLRFieldGetter(field, get_OnDestroyGame_20);
            app.RegisterCLRFieldSetter(field, set_OnDestroyGame_20);
            field = type.GetField("BtnSetting", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSetting_21);
            app.RegisterCLRFieldSetter(field, set_BtnSetting_21);
            field = type.GetField("BtnEnterFight", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEnterFight_22);
            app.RegisterCLRFieldSetter(field, set_BtnEnterFight_22);
            field = type.GetField("BtnMagic", flag);
            app.RegisterCLRFieldGetter(field, get_BtnMagic_23);
            app.RegisterCLRFieldSetter(field, set_BtnMagic_23);
            field = type.GetField("BtnTask", flag);
            app.RegisterCLRFieldGetter(field, get_BtnTask_24);
            app.RegisterCLRFieldSetter(field, set_BtnTask_24);
            field = type.GetField("BtnTaskMask", flag);
            app.RegisterCLRFieldGetter(field, get_BtnTaskMask_25);
            app.RegisterCLRFieldSetter(field, set_BtnTaskMask_25);


        }



        /// <summary>
        /// Reads the field from the instance passed as o. The ref parameter fits the accessor
        /// signature the app domain takes, and o itself is never reassigned. A null o throws
        /// NullReferenceException, and an object of another type throws InvalidCastException.
        /// </summary>
        static object get_CanvasGroupTipLvup_0(ref object o)
        {
            // CanvasGroup is a reference type, so the view's own object is returned with no boxing
            // or copying.
            return ((global::AdventureView)o).CanvasGroupTipLvup;
        }

        /// <summary>
        /// Casts v to CanvasGroup before assigning. A null v passes the cast and clears the field,
        /// while a value of any other type throws InvalidCastException before the field is touched.
        /// </summary>
        static void set_CanvasGroupTipLvup_0(ref object o, object v)
        {
            ((global::AdventureView)o).CanvasGroupTipLvup = (UnityEngine.CanvasGroup)v;
        }

        static object get_ObjTaskTip_1(ref object o)
        {
            return ((global::AdventureView)o).ObjTaskTip;
        }

        /// <summary>
        /// GameObject fields such as ObjTaskTip accept only a GameObject, not one of its
        /// components; passing a Transform or Button fails the cast.
        /// </summary>
        static void set_ObjTaskTip_1(ref object o, object v)
        {
            ((global::AdventureView)o).ObjTaskTip = (UnityEngine.GameObject)v;
        }

        static object get_DesTips_2(ref object o)
        {
            return ((global::AdventureView)o).DesTips;
        }

        /// <summary>
        /// DesTips takes a UnityEngine.UI.Text, so a TextMeshProUGUI passed here fails the cast
        /// even though both display text.
        /// </summary>
        static void set_DesTips_2(ref object o, object v)
        {
            ((global::AdventureView)o).DesTips = (UnityEngine.UI.Text)v;
        }

        static object get_CanvasGroupEnemyPanel_3(ref object o)
        {
            return ((global::AdventureView)o).CanvasGroupEnemyPanel;
        }

        static void set_CanvasGroupEnemyPanel_3(ref object o, object v)
        {
            ((global::AdventureView)o).CanvasGroupEnemyPanel = (UnityEngine.CanvasGroup)v;
        }

        static object get_CanvasGroupEvent_4(ref object o)
        {
            return ((global::AdventureView)o).CanvasGroupEvent;
        }

        static void set_CanvasGroupEvent_4(ref object o, object v)
        {
            ((global::AdventureView)o).CanvasGroupEvent = (UnityEngine.CanvasGroup)v;
        }

        static object get_DesRoleMageValue_5(ref object o)
        {
            return ((global::AdventureView)o).DesRoleMageValue;
        }

        /// <summary>
        /// DesRoleMageValue, DesFood and DesSoul take TextMeshProUGUI instead, the reverse of
        /// DesTips, DesEventInfo and DesStageName.
        /// </summary>
        static void set_DesRoleMageValue_5(ref object o, object v)
        {
            ((global::AdventureView)o).DesRoleMageValue = (TMPro.TextMeshProUGUI)v;
        }

        static object get_SliderRoleMp_6(ref object o)
        {
            return ((global::AdventureView)o).SliderRoleMp;
        }

        /// <summary>
        /// The cast accepts a UnityEngine.UI.Slider or a subclass of it; assigning stores the
        /// reference and leaves the slider's value as it is.
        /// </summary>
        static void set_SliderRoleMp_6(ref object o, object v)
        {
            ((global::AdventureView)o).SliderRoleMp = (UnityEngine.UI.Slider)v;
        }

        static object get_DesFood_7(ref object o)
        {
            return ((global::AdventureView)o).DesFood;
        }

        static void set_DesFood_7(ref object o, object v)
        {
            ((global::AdventureView)o).DesFood = (TMPro.TextMeshProUGUI)v;
        }

        static object get_DesSoul_8(ref object o)
        {
            return ((global::AdventureView)o).DesSoul;
        }

        static void set_DesSoul_8(ref object o, object v)
        {
            ((global::AdventureView)o).DesSoul = (TMPro.TextMeshProUGUI)v;
        }

        static object get_Skeleton_9(ref object o)
        {
            return ((global::AdventureView)o).Skeleton;
        }

        /// <summary>
        /// Requires a Spine.Unity.SkeletonGraphic or a subclass, so other Spine component types
        /// fail the cast.
        /// </summary>
        static void set_Skeleton_9(ref object o, object v)
        {
            ((global::AdventureView)o).Skeleton = (Spine.Unity.SkeletonGraphic)v;
        }

        static object get_DesEventInfo_10(ref object o)
        {
            return ((global::AdventureView)o).DesEventInfo;
        }

        static void set_DesEventInfo_10(ref object o, object v)
        {
            ((global::AdventureView)o).DesEventInfo = (UnityEngine.UI.Text)v;
        }

        static object get_DesStageName_11(ref object o)
        {
            return ((global::AdventureView)o).DesStageName;
        }

        static void set_DesStageName_11(ref object o, object v)
        {
            ((global::AdventureView)o).DesStageName = (UnityEngine.UI.Text)v;
        }

        /// <summary>
        /// Returns the view's own List reference, so adding or removing AdventureHeroItem entries
        /// through the result changes the list the view holds.
        /// </summary>
        static object get_HeroItemsPlayer_12(ref object o)
        {
            return ((global::AdventureView)o).HeroItemsPlayer;
        }

        /// <summary>
        /// Replaces the list reference rather than copying entries. The view and the caller then
        /// share the passed list, and a null v leaves the field with no list at all.
        /// </summary>
        static void set_HeroItemsPlayer_12(ref object o, object v)
        {
            ((global::AdventureView)o).HeroItemsPlayer = (System.Collections.Generic.List<AdventureHeroItem>)v;
        }

        static object get_DayNightPos_13(ref object o)
        {
            return ((global::AdventureView)o).DayNightPos;
        }

        /// <summary>
        /// Swaps in the caller's List of Transform as a whole, under the same sharing rule as the
        /// hero item lists.
        /// </summary>
        static void set_DayNightPos_13(ref object o, object v)
        {
            ((global::AdventureView)o).DayNightPos = (System.Collections.Generic.List<UnityEngine.Transform>)v;
        }

        static object get_ObjMoon_14(ref object o)
        {
            return ((global::AdventureView)o).ObjMoon;
        }

        static void set_ObjMoon_14(ref object o, object v)
        {
            ((global::AdventureView)o).ObjMoon = (UnityEngine.GameObject)v;
        }

        static object get_ObjSun_15(ref object o)
        {
            return ((global::AdventureView)o).ObjSun;
        }

        static void set_ObjSun_15(ref object o, object v)
        {
            ((global::AdventureView)o).ObjSun = (UnityEngine.GameObject)v;
        }

        static object get_BtnTitle_16(ref object o)
        {
            return ((global::AdventureView)o).BtnTitle;
        }

        static void set_BtnTitle_16(ref object o, object v)
        {
            ((global::AdventureView)o).BtnTitle = (UnityEngine.GameObject)v;
        }

        static object get_ProPropItem_17(ref object o)
        {
            return ((global::AdventureView)o).ProPropItem;
        }

        static void set_ProPropItem_17(ref object o, object v)
        {
            ((global::AdventureView)o).ProPropItem = (UnityEngine.GameObject)v;
        }

        static object get_BtnAttack_18(ref object o)
        {
            return ((global::AdventureView)o).BtnAttack;
        }

        static void set_BtnAttack_18(ref object o, object v)
        {
            ((global::AdventureView)o).BtnAttack = (UnityEngine.GameObject)v;
        }

        static object get_HeroItemsEnemy_19(ref object o)
        {
            return ((global::AdventureView)o).HeroItemsEnemy;
        }

        /// <summary>
        /// HeroItemsEnemy follows the same sharing rule as HeroItemsPlayer; the two fields can even
        /// be set to one list object, and then changes through either field show in both.
        /// </summary>
        static void set_HeroItemsEnemy_19(ref object o, object v)
        {
            ((global::AdventureView)o).HeroItemsEnemy = (System.Collections.Generic.List<AdventureHeroItem>)v;
        }

        /// <summary>
        /// Returns the current Action delegate, which is null when no handler is assigned. Invoking
        /// the result runs every handler combined into it, in the order they were combined.
        /// </summary>
        static object get_OnDestroyGame_20(ref object o)
        {
            return ((global::AdventureView)o).OnDestroyGame;
        }

        /// <summary>
        /// Assignment replaces the whole delegate, so handlers combined into OnDestroyGame earlier
        /// are dropped rather than added to. To add a handler, read the field, combine, then set
        /// the result.
        /// </summary>
        static void set_OnDestroyGame_20(ref object o, object v)
        {
            ((global::AdventureView)o).OnDestroyGame = (System.Action)v;
        }

        static object get_BtnSetting_21(ref object o)
        {
            return ((global::AdventureView)o).BtnSetting;
        }

        static void set_BtnSetting_21(ref object o, object v)
        {
            ((global::AdventureView)o).BtnSetting = (UnityEngine.GameObject)v;
        }

        static object get_BtnEnterFight_22(ref object o)
        {
            return ((global::AdventureView)o).BtnEnterFight;
        }

        /// <summary>
        /// Like the other button fields, BtnEnterFight is typed as GameObject rather than Button,
        /// so the setter expects the object holding the button.
        /// </summary>
        static void set_BtnEnterFight_22(ref object o, object v)
        {
            ((global::AdventureView)o).BtnEnterFight = (UnityEngine.GameObject)v;
        }

        static object get_BtnMagic_23(ref object o)
        {
            return ((global::AdventureView)o).BtnMagic;
        }

        static void set_BtnMagic_23(ref object o, object v)
        {
            ((global::AdventureView)o).BtnMagic = (UnityEngine.GameObject)v;
        }

        static object get_BtnTask_24(ref object o)
        {
            return ((global::AdventureView)o).BtnTask;
        }

        static void set_BtnTask_24(ref object o, object v)
        {
            ((global::AdventureView)o).BtnTask = (UnityEngine.GameObject)v;
        }

        static object get_BtnTaskMask_25(ref object o)
        {
            return ((global::AdventureView)o).BtnTaskMask;
        }

        /// <summary>
        /// Last pair, suffix 25. A new field needs its own suffixed getter and setter here, plus a
        /// matching GetField and registration pair in Register.
        /// </summary>
        static void set_BtnTaskMask_25(ref object o, object v)
        {
            ((global::AdventureView)o).BtnTaskMask = (UnityEngine.GameObject)v;
        }


    }
}
