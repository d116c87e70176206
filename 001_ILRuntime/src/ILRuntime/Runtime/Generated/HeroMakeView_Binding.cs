/*
 * Gives ILRuntime-interpreted code delegate-based access to sixteen public fields of HeroMakeView.
 * Most are UI references such as Text and Image components and GameObjects, plus a Spine
 * SkeletonGraphic, a TFTRadarChart and two lists. Register resolves each field by name with
 * reflection and registers a getter and setter pair for it with the AppDomain. Each pair is
 * independent: the getter casts the instance and returns the field, and the setter casts both the
 * instance and the value and assigns, so there is no shared state between them.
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
    unsafe class HeroMakeView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The same lookup rules apply to all sixteen names: only public fields declared
            // directly on HeroMakeView, static or instance, are matched, so a renamed, non-public
            // or inherited field is not found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type[] args;
            Type type = typeof(HeroMakeView);

            // The trailing number on each helper name is its position in this list, from 0 for
            // DesSkillShow to 15 for BtnRuneTip, which keeps every getter and setter name unique
            // within the class.
            field = type.GetField("DesSkillShow", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkillShow_0);
            app.RegisterCLRFieldSetter(field, set_DesSkillShow_0);
            field = type.GetField("DesTalentDes", flag);
            app.RegisterCLRFieldGetter(field, get_DesTalentDes_1);
            app.RegisterCLRFieldSetter(field, set_DesTalentDes_1);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_2);
            app.RegisterCLRFieldSetter(field, set_ImageRare_2);
            field = type.GetField("ImageCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCharacter_3);
            app.RegisterCLRFieldSetter(field, set_ImageCharacter_3);
            field = type.GetField("ImageEquipType1", flag);
            app.RegisterCLRFieldGetter(field, get_ImageEquipType1_4);
            app.RegisterCLRFieldSetter(field, set_ImageEquipType1_4);
            field = type.GetField("ImageEquipType2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageEquipType2_5);
            app.RegisterCLRFieldSetter(field, set_ImageEquipType2_5);
            field = type.GetField("ImageRuneType1", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRuneType1_6);
            app.RegisterCLRFieldSetter(field, set_ImageRuneType1_6);
            field = type.GetField("ImageRuneType2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRuneType2_7);
            app.RegisterCLRFieldSetter(field, set_ImageRuneType2_7);
            field = type.GetField("HeroGraphic", flag);
            app.RegisterCLRFieldGetter(field, get_HeroGraphic_8);
            app.RegisterCLRFieldSetter(field, set_HeroGraphic_8);
            field = type.GetField("DesJianJie", flag);
            app.RegisterCLRFieldGetter(field, get_DesJianJie_9);
            app.RegisterCLRFieldSetter(field, set_DesJianJie_9);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_10);
            app.RegisterCLRFieldSetter(field, set_DesName_10);
            field = type.GetField("DesHeroSkill", flag);
            app.RegisterCLRFieldGetter(field, get_DesHeroSkill_11);
            app.RegisterCLRFieldSetter(field, set_DesHeroSkill_11);
            field = type.GetField("TftRadarChart", flag);
            app.RegisterCLRFieldGetter(field, get_TftRadarChart_12);
            app.RegisterCLRFieldSetter(field, set_TftRadarChart_12);
            field = type.GetField("Stars", flag);
            app.RegisterCLRFieldGetter(field, get_Stars_13);
            app.RegisterCLRFieldSetter(field, set_Stars_13);
            field = type.GetField("BtnEquipTip", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEquipTip_14);
            app.RegisterCLRFieldSetter(field, set_BtnEquipTip_14);
            field = type.GetField("BtnRuneTip", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRuneTip_15);
            app.RegisterCLRFieldSetter(field, set_BtnRuneTip_15);

        }



        /// <summary>
        /// Every getter here follows one pattern: cast o to HeroMakeView and return the field as
        /// object. o is only read; a null o raises NullReferenceException and a wrong type raises
        /// InvalidCastException.
        /// </summary>
        static object get_DesSkillShow_0(ref object o)
        {
            return ((HeroMakeView)o).DesSkillShow;
        }
        /// <summary>
        /// Every setter casts v to the field's exact declared type, so null clears the field, while
        /// a mismatched value, such as an Image for this Text field, throws before the assignment.
        /// </summary>
        static void set_DesSkillShow_0(ref object o, object v)
        {
            ((HeroMakeView)o).DesSkillShow = (UnityEngine.UI.Text)v;
        }
        static object get_DesTalentDes_1(ref object o)
        {
            return ((HeroMakeView)o).DesTalentDes;
        }
        static void set_DesTalentDes_1(ref object o, object v)
        {
            ((HeroMakeView)o).DesTalentDes = (UnityEngine.UI.Text)v;
        }
        static object get_ImageRare_2(ref object o)
        {
            return ((HeroMakeView)o).ImageRare;
        }
        /// <summary>
        /// ImageRare through ImageRuneType2 are all UnityEngine.UI.Image fields, so any Image can
        /// be assigned to any of them; the cast checks type only, not which image is meant.
        /// </summary>
        static void set_ImageRare_2(ref object o, object v)
        {
            ((HeroMakeView)o).ImageRare = (UnityEngine.UI.Image)v;
        }
        static object get_ImageCharacter_3(ref object o)
        {
            return ((HeroMakeView)o).ImageCharacter;
        }
        static void set_ImageCharacter_3(ref object o, object v)
        {
            ((HeroMakeView)o).ImageCharacter = (UnityEngine.UI.Image)v;
        }
        static object get_ImageEquipType1_4(ref object o)
        {
            return ((HeroMakeView)o).ImageEquipType1;
        }
        static void set_ImageEquipType1_4(ref object o, object v)
        {
            ((HeroMakeView)o).ImageEquipType1 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageEquipType2_5(ref object o)
        {
            return ((HeroMakeView)o).ImageEquipType2;
        }
        static void set_ImageEquipType2_5(ref object o, object v)
        {
            ((HeroMakeView)o).ImageEquipType2 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRuneType1_6(ref object o)
        {
            return ((HeroMakeView)o).ImageRuneType1;
        }
        static void set_ImageRuneType1_6(ref object o, object v)
        {
            ((HeroMakeView)o).ImageRuneType1 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRuneType2_7(ref object o)
        {
            return ((HeroMakeView)o).ImageRuneType2;
        }
        static void set_ImageRuneType2_7(ref object o, object v)
        {
            ((HeroMakeView)o).ImageRuneType2 = (UnityEngine.UI.Image)v;
        }
        static object get_HeroGraphic_8(ref object o)
        {
            return ((HeroMakeView)o).HeroGraphic;
        }
        /// <summary>
        /// HeroGraphic takes a Spine.Unity.SkeletonGraphic. Passing any other component type,
        /// including a plain UI Graphic that is not a SkeletonGraphic, fails the cast.
        /// </summary>
        static void set_HeroGraphic_8(ref object o, object v)
        {
            ((HeroMakeView)o).HeroGraphic = (Spine.Unity.SkeletonGraphic)v;
        }
        static object get_DesJianJie_9(ref object o)
        {
            return ((HeroMakeView)o).DesJianJie;
        }
        static void set_DesJianJie_9(ref object o, object v)
        {
            ((HeroMakeView)o).DesJianJie = (UnityEngine.UI.Text)v;
        }
        static object get_DesName_10(ref object o)
        {
            return ((HeroMakeView)o).DesName;
        }
        static void set_DesName_10(ref object o, object v)
        {
            ((HeroMakeView)o).DesName = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// The getter returns the list object itself, so script code that adds or removes Text
        /// entries changes the list held by the view.
        /// </summary>
        static object get_DesHeroSkill_11(ref object o)
        {
            return ((HeroMakeView)o).DesHeroSkill;
        }
        /// <summary>
        /// The list is stored by reference, not copied. Because generic lists are invariant, a
        /// List&lt;Component&gt; or List&lt;object&gt; holding only Text items still fails this
        /// cast.
        /// </summary>
        static void set_DesHeroSkill_11(ref object o, object v)
        {
            ((HeroMakeView)o).DesHeroSkill = (System.Collections.Generic.List<UnityEngine.UI.Text>)v;
        }
        static object get_TftRadarChart_12(ref object o)
        {
            return ((HeroMakeView)o).TftRadarChart;
        }
        /// <summary>
        /// The value must be a TFTRadarChart from the UnityEngine.UI.Extensions namespace or a
        /// subclass of it, or null.
        /// </summary>
        static void set_TftRadarChart_12(ref object o, object v)
        {
            ((HeroMakeView)o).TftRadarChart = (UnityEngine.UI.Extensions.TFTRadarChart)v;
        }
        static object get_Stars_13(ref object o)
        {
            return ((HeroMakeView)o).Stars;
        }
        /// <summary>
        /// Stars accepts only a List&lt;UnityEngine.GameObject&gt;. As with DesHeroSkill, the
        /// caller's list instance becomes the field's value, and later changes to it are seen
        /// through the view.
        /// </summary>
        static void set_Stars_13(ref object o, object v)
        {
            ((HeroMakeView)o).Stars = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_BtnEquipTip_14(ref object o)
        {
            return ((HeroMakeView)o).BtnEquipTip;
        }
        static void set_BtnEquipTip_14(ref object o, object v)
        {
            ((HeroMakeView)o).BtnEquipTip = (UnityEngine.GameObject)v;
        }
        static object get_BtnRuneTip_15(ref object o)
        {
            return ((HeroMakeView)o).BtnRuneTip;
        }
        /// <summary>
        /// The last pair, index 15, mirrors BtnEquipTip_14: a GameObject or null is stored, and
        /// anything else throws InvalidCastException.
        /// </summary>
        static void set_BtnRuneTip_15(ref object o, object v)
        {
            ((HeroMakeView)o).BtnRuneTip = (UnityEngine.GameObject)v;
        }


    }
}
