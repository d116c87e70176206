/*
 * Registers direct accessors for 45 public fields of HeroView with an ILRuntime AppDomain, so
 * interpreted code can read and write those fields on a HeroView instance through plain casts
 * instead of reflection. Register looks up each field once by name, pairs it with one static
 * getter and one static setter, and hands both delegates to the domain. Each getter casts the
 * boxed instance to HeroView and returns one field as object. Each setter casts the incoming
 * object to the field's declared type and assigns it. No state is kept between calls, so the
 * accessors may be called in any order.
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
    /// Holds only static members and no fields, so one registration serves every HeroView instance
    /// in the domain. The numeric suffix on each accessor name, from 0 to 44, follows the order in
    /// which Register wires the fields.
    /// </summary>
    unsafe class HeroView_Binding
    {
        /// <summary>
        /// Resolves each field with Type.GetField and registers its getter and setter against the
        /// returned FieldInfo. GetField returns null when the name does not match a field that the
        /// flags allow. Renaming or removing a field on HeroView therefore breaks the pairing here,
        /// and the string literals must be kept in step with the field declarations by hand.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly drops inherited fields, so a field moved into a base class of HeroView
            // would no longer be found. Public drops private and protected fields. Instance and
            // Static together let the lookup match either kind of public field declared on
            // HeroView itself.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // This one variable is reused for every lookup. Each getter and setter pair must be
            // registered right after its own GetField call, before the next lookup overwrites the
            // value.
            FieldInfo field;
            Type[] args;
            // The global:: qualifier resolves HeroView from the global namespace, so a type of the
            // same name inside ILRuntime.Runtime.Generated cannot shadow it.
            Type type = typeof(global::HeroView);

            // The getter and the setter are registered against the same FieldInfo. The domain can
            // then send both reads and writes of this field through the delegates below.
            field = type.GetField("ImageCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCharacter_0);
            app.RegisterCLRFieldSetter(field, set_ImageCharacter_0);
            field = type.GetField("DesSkillInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkillInfo_1);
            app.RegisterCLRFieldSetter(field, set_DesSkillInfo_1);
            field = type.GetField("ObjDesSkillInfo", flag);
            app.RegisterCLRFieldGetter(field, get_ObjDesSkillInfo_2);
            app.RegisterCLRFieldSetter(field, set_ObjDesSkillInfo_2);
            field = type.GetField("ProEmptyRayCast", flag);
            app.RegisterCLRFieldGetter(field, get_ProEmptyRayCast_3);
            app.RegisterCLRFieldSetter(field, set_ProEmptyRayCast_3);
            // BagCurPage and BagMaxPage are the only value-type fields in the list. Their
            // accessors box and unbox an Int32, while all the other fields are reference types.
            field = type.GetField("BagCurPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagCurPage_4);
            app.RegisterCLRFieldSetter(field, set_BagCurPage_4);
            // Here the field name and its declared type share the name BagMgr; the setter casts to
            // the type global::BagMgr.
            field = type.GetField("BagMgr", flag);
            app.RegisterCLRFieldGetter(field, get_BagMgr_5);
            app.RegisterCLRFieldSetter(field, set_BagMgr_5);
            field = type.GetField("BagMaxPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagMaxPage_6);
            app.RegisterCLRFieldSetter(field, set_BagMaxPage_6);
            field = type.GetField("ObjTipEuip1", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipEuip1_7);
            app.RegisterCLRFieldSetter(field, set_ObjTipEuip1_7);
            field = type.GetField("DesProChange", flag);
            app.RegisterCLRFieldGetter(field, get_DesProChange_8);
            app.RegisterCLRFieldSetter(field, set_DesProChange_8);
            field = type.GetField("DesAtk", flag);
            app.RegisterCLRFieldGetter(field, get_DesAtk_9);
            app.RegisterCLRFieldSetter(field, set_DesAtk_9);
            field = type.GetField("DesDef", flag);
            app.RegisterCLRFieldGetter(field, get_DesDef_10);
            app.RegisterCLRFieldSetter(field, set_DesDef_10);
            field = type.GetField("DesSpd", flag);
            app.RegisterCLRFieldGetter(field, get_DesSpd_11);
            app.RegisterCLRFieldSetter(field, set_DesSpd_11);
            field = type.GetField("DesMag", flag);
            app.RegisterCLRFieldGetter(field, get_DesMag_12);
            app.RegisterCLRFieldSetter(field, set_DesMag_12);
            field = type.GetField("DesHp", flag);
            app.RegisterCLRFieldGetter(field, get_DesHp_13);
            app.RegisterCLRFieldSetter(field, set_DesHp_13);
            field = type.GetField("ObjProChange", flag);
            app.RegisterCLRFieldGetter(field, get_ObjProChange_14);
            app.RegisterCLRFieldSetter(field, set_ObjProChange_14);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_15);
            app.RegisterCLRFieldSetter(field, set_ImageRare_15);
            field = type.GetField("ImageEquipType1", flag);
            app.RegisterCLRFieldGetter(field, get_ImageEquipType1_16);
            app.RegisterCLRFieldSetter(field, set_ImageEquipType1_16);
            field = type.GetField("ImageEquipType2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageEquipType2_17);
            app.RegisterCLRFieldSetter(field, set_ImageEquipType2_17);
            field = type.GetField("ImageRuneType1", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRuneType1_18);
            app.RegisterCLRFieldSetter(field, set_ImageRuneType1_18);
            field = type.GetField("ImageRuneType2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRuneType2_19);
            app.RegisterCLRFieldSetter(field, set_ImageRuneType2_19);
            // The field type comes from the Spine runtime rather than UnityEngine. The setter's
            // cast therefore needs that assembly to be referenced wherever this binding compiles.
            field = type.GetField("HeroGraphic", flag);
            app.RegisterCLRFieldGetter(field, get_HeroGraphic_20);
            app.RegisterCLRFieldSetter(field, set_HeroGraphic_20);
            field = type.GetField("DesLv", flag);
            app.RegisterCLRFieldGetter(field, get_DesLv_21);
            app.RegisterCLRFieldSetter(field, set_DesLv_21);
            field = type.GetField("DesGrow", flag);
            app.RegisterCLRFieldGetter(field, get_DesGrow_22);
            app.RegisterCLRFieldSetter(field, set_DesGrow_22);
            field = type.GetField("DesTitle", flag);
            app.RegisterCLRFieldGetter(field, get_DesTitle_23);
            app.RegisterCLRFieldSetter(field, set_DesTitle_23);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_24);
            app.RegisterCLRFieldSetter(field, set_DesName_24);
            field = type.GetField("DesHeroSkill", flag);
            app.RegisterCLRFieldGetter(field, get_DesHeroSkill_25);
            app.RegisterCLRFieldSetter(field, set_DesHeroSkill_25);
            field = type.GetField("DesEquip1Skill", flag);
            app.RegisterCLRFieldGetter(field, get_DesEquip1Skill_26);
            app.RegisterCLRFieldSetter(field, set_DesEquip1Skill_26);
            field = type.GetField("DesEquip2Skill", flag);
            app.RegisterCLRFieldGetter(field, get_DesEquip2Skill_27);
            app.RegisterCLRFieldSetter(field, set_DesEquip2Skill_27);
            field = type.GetField("DesRuneSkill1", flag);
            app.RegisterCLRFieldGetter(field, get_DesRuneSkill1_28);
            app.RegisterCLRFieldSetter(field, set_DesRuneSkill1_28);
            field = type.GetField("DesRuneSkill2", flag);
            app.RegisterCLRFieldGetter(field, get_DesRuneSkill2_29);
            app.RegisterCLRFieldSetter(field, set_DesRuneSkill2_29);
            field = type.GetField("Stars", flag);
            app.RegisterCLRFieldGetter(field, get_Stars_30);
            app.RegisterCLRFieldSetter(field, set_Stars_30);
            field = type.GetField("ImageEquip1", flag);
            app.RegisterCLRFieldGetter(field, get_ImageEquip1_31);
            app.RegisterCLRFieldSetter(field, set_ImageEquip1_31);
            field = type.GetField("ImageEquip2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageEquip2_32);
            app.RegisterCLRFieldSetter(field, set_ImageEquip2_32);
            field = type.GetField("ImageRune1", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRune1_33);
            app.RegisterCLRFieldSetter(field, set_ImageRune1_33);
            field = type.GetField("ImageRune2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRune2_34);
            app.RegisterCLRFieldSetter(field, set_ImageRune2_34);
            field = type.GetField("ObjTipEuip2", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipEuip2_35);
            app.RegisterCLRFieldSetter(field, set_ObjTipEuip2_35);
            field = type.GetField("ObjTipRune1", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipRune1_36);
            app.RegisterCLRFieldSetter(field, set_ObjTipRune1_36);
            field = type.GetField("ObjTipRune2", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipRune2_37);
            app.RegisterCLRFieldSetter(field, set_ObjTipRune2_37);
            field = type.GetField("BagHeroTips", flag);
            app.RegisterCLRFieldGetter(field, get_BagHeroTips_38);
            app.RegisterCLRFieldSetter(field, set_BagHeroTips_38);
            field = type.GetField("BtnEquip1", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEquip1_39);
            app.RegisterCLRFieldSetter(field, set_BtnEquip1_39);
            field = type.GetField("BtnEquip2", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEquip2_40);
            app.RegisterCLRFieldSetter(field, set_BtnEquip2_40);
            field = type.GetField("BtnRune1", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRune1_41);
            app.RegisterCLRFieldSetter(field, set_BtnRune1_41);
            field = type.GetField("BtnRune2", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRune2_42);
            app.RegisterCLRFieldSetter(field, set_BtnRune2_42);
            field = type.GetField("BtnCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_BtnCharacter_43);
            app.RegisterCLRFieldSetter(field, set_BtnCharacter_43);
            // AllDesSkills is the last field registered. The registration order has no effect on
            // behaviour, because each registration is keyed by its own FieldInfo.
            field = type.GetField("AllDesSkills", flag);
            app.RegisterCLRFieldGetter(field, get_AllDesSkills_44);
            app.RegisterCLRFieldSetter(field, set_AllDesSkills_44);
        }

        /// <summary>
        /// The ref object o comes from the delegate signature; the getter only reads it. The cast
        /// throws InvalidCastException when o is not a HeroView and NullReferenceException when o
        /// is null. The field is returned as object, so a reference-type field yields the same
        /// object HeroView holds.
        /// </summary>
        static object get_ImageCharacter_0(ref object o)
        {
            return ((global::HeroView)o).ImageCharacter;
        }
        /// <summary>
        /// The assignment through a cast of o compiles only because HeroView is a reference type.
        /// The write therefore lands on the shared instance that o points to, not on a copy. A null
        /// v stores null, and a v of any non-Image type throws InvalidCastException before the
        /// field changes.
        /// </summary>
        static void set_ImageCharacter_0(ref object o, object v)
        {
            ((global::HeroView)o).ImageCharacter = (UnityEngine.UI.Image)v;
        }
        /// <summary>
        /// Returns the Text component reference itself, so changes to its properties made by the
        /// caller show up on the HeroView's component.
        /// </summary>
        static object get_DesSkillInfo_1(ref object o)
        {
            return ((global::HeroView)o).DesSkillInfo;
        }
        static void set_DesSkillInfo_1(ref object o, object v)
        {
            ((global::HeroView)o).DesSkillInfo = (UnityEngine.UI.Text)v;
        }
        static object get_ObjDesSkillInfo_2(ref object o)
        {
            return ((global::HeroView)o).ObjDesSkillInfo;
        }
        static void set_ObjDesSkillInfo_2(ref object o, object v)
        {
            ((global::HeroView)o).ObjDesSkillInfo = (UnityEngine.GameObject)v;
        }
        static object get_ProEmptyRayCast_3(ref object o)
        {
            return ((global::HeroView)o).ProEmptyRayCast;
        }
        /// <summary>
        /// Assigns the list reference without copying it. After set, the caller and HeroView share
        /// one List object, so later Add or Remove calls on either side are seen by both.
        /// </summary>
        static void set_ProEmptyRayCast_3(ref object o, object v)
        {
            ((global::HeroView)o).ProEmptyRayCast = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        /// <summary>
        /// Reading an Int32 field as object boxes it. Each call returns a fresh box, and changing
        /// that box cannot alter the field; only the setter can.
        /// </summary>
        static object get_BagCurPage_4(ref object o)
        {
            return ((global::HeroView)o).BagCurPage;
        }
        /// <summary>
        /// Unboxing requires v to be a boxed Int32 exactly. A boxed long or short with the value 3
        /// throws InvalidCastException, and a null v throws NullReferenceException, so the
        /// interpreter must pass an int.
        /// </summary>
        static void set_BagCurPage_4(ref object o, object v)
        {
            ((global::HeroView)o).BagCurPage = (System.Int32)v;
        }
        static object get_BagMgr_5(ref object o)
        {
            return ((global::HeroView)o).BagMgr;
        }
        /// <summary>
        /// Reference conversion to BagMgr: null clears the field, and an object of an unrelated
        /// type throws InvalidCastException.
        /// </summary>
        static void set_BagMgr_5(ref object o, object v)
        {
            ((global::HeroView)o).BagMgr = (global::BagMgr)v;
        }
        /// <summary>
        /// Like BagCurPage, the value is boxed on the way out. Reading 5 gives an object that
        /// unboxes to 5.
        /// </summary>
        static object get_BagMaxPage_6(ref object o)
        {
            return ((global::HeroView)o).BagMaxPage;
        }
        /// <summary>
        /// Same unboxing rule as the BagCurPage setter: only a boxed Int32 is accepted.
        /// </summary>
        static void set_BagMaxPage_6(ref object o, object v)
        {
            ((global::HeroView)o).BagMaxPage = (System.Int32)v;
        }
        static object get_ObjTipEuip1_7(ref object o)
        {
            return ((global::HeroView)o).ObjTipEuip1;
        }
        static void set_ObjTipEuip1_7(ref object o, object v)
        {
            ((global::HeroView)o).ObjTipEuip1 = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// The list is returned by reference. Filling or clearing its Text entries through the
        /// returned object changes what HeroView holds.
        /// </summary>
        static object get_DesProChange_8(ref object o)
        {
            return ((global::HeroView)o).DesProChange;
        }
        static void set_DesProChange_8(ref object o, object v)
        {
            ((global::HeroView)o).DesProChange = (System.Collections.Generic.List<UnityEngine.UI.Text>)v;
        }
        static object get_DesAtk_9(ref object o)
        {
            return ((global::HeroView)o).DesAtk;
        }
        static void set_DesAtk_9(ref object o, object v)
        {
            ((global::HeroView)o).DesAtk = (UnityEngine.UI.Text)v;
        }
        static object get_DesDef_10(ref object o)
        {
            return ((global::HeroView)o).DesDef;
        }
        static void set_DesDef_10(ref object o, object v)
        {
            ((global::HeroView)o).DesDef = (UnityEngine.UI.Text)v;
        }
        static object get_DesSpd_11(ref object o)
        {
            return ((global::HeroView)o).DesSpd;
        }
        static void set_DesSpd_11(ref object o, object v)
        {
            ((global::HeroView)o).DesSpd = (UnityEngine.UI.Text)v;
        }
        static object get_DesMag_12(ref object o)
        {
            return ((global::HeroView)o).DesMag;
        }
        static void set_DesMag_12(ref object o, object v)
        {
            ((global::HeroView)o).DesMag = (UnityEngine.UI.Text)v;
        }
        static object get_DesHp_13(ref object o)
        {
            return ((global::HeroView)o).DesHp;
        }
        static void set_DesHp_13(ref object o, object v)
        {
            ((global::HeroView)o).DesHp = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// The element type is List&lt;Image&gt;, unlike the Text and GameObject lists elsewhere.
        /// Casting a List&lt;Text&gt; or List&lt;GameObject&gt; here throws InvalidCastException,
        /// because generic lists of different element types do not convert.
        /// </summary>
        static object get_ObjProChange_14(ref object o)
        {
            return ((global::HeroView)o).ObjProChange;
        }
        static void set_ObjProChange_14(ref object o, object v)
        {
            ((global::HeroView)o).ObjProChange = (System.Collections.Generic.List<UnityEngine.UI.Image>)v;
        }
        static object get_ImageRare_15(ref object o)
        {
            return ((global::HeroView)o).ImageRare;
        }
        static void set_ImageRare_15(ref object o, object v)
        {
            ((global::HeroView)o).ImageRare = (UnityEngine.UI.Image)v;
        }
        static object get_ImageEquipType1_16(ref object o)
        {
            return ((global::HeroView)o).ImageEquipType1;
        }
        static void set_ImageEquipType1_16(ref object o, object v)
        {
            ((global::HeroView)o).ImageEquipType1 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageEquipType2_17(ref object o)
        {
            return ((global::HeroView)o).ImageEquipType2;
        }
        static void set_ImageEquipType2_17(ref object o, object v)
        {
            ((global::HeroView)o).ImageEquipType2 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRuneType1_18(ref object o)
        {
            return ((global::HeroView)o).ImageRuneType1;
        }
        static void set_ImageRuneType1_18(ref object o, object v)
        {
            ((global::HeroView)o).ImageRuneType1 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRuneType2_19(ref object o)
        {
            return ((global::HeroView)o).ImageRuneType2;
        }
        static void set_ImageRuneType2_19(ref object o, object v)
        {
            ((global::HeroView)o).ImageRuneType2 = (UnityEngine.UI.Image)v;
        }
        static object get_HeroGraphic_20(ref object o)
        {
            return ((global::HeroView)o).HeroGraphic;
        }
        /// <summary>
        /// The cast to Spine.Unity.SkeletonGraphic accepts that type or any subclass of it, and
        /// null.
        /// </summary>
        static void set_HeroGraphic_20(ref object o, object v)
        {
            ((global::HeroView)o).HeroGraphic = (Spine.Unity.SkeletonGraphic)v;
        }
        static object get_DesLv_21(ref object o)
        {
            return ((global::HeroView)o).DesLv;
        }
        static void set_DesLv_21(ref object o, object v)
        {
            ((global::HeroView)o).DesLv = (UnityEngine.UI.Text)v;
        }
        static object get_DesGrow_22(ref object o)
        {
            return ((global::HeroView)o).DesGrow;
        }
        static void set_DesGrow_22(ref object o, object v)
        {
            ((global::HeroView)o).DesGrow = (UnityEngine.UI.Text)v;
        }
        static object get_DesTitle_23(ref object o)
        {
            return ((global::HeroView)o).DesTitle;
        }
        static void set_DesTitle_23(ref object o, object v)
        {
            ((global::HeroView)o).DesTitle = (UnityEngine.UI.Text)v;
        }
        static object get_DesName_24(ref object o)
        {
            return ((global::HeroView)o).DesName;
        }
        static void set_DesName_24(ref object o, object v)
        {
            ((global::HeroView)o).DesName = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// DesHeroSkill, DesEquip1Skill, DesEquip2Skill and AllDesSkills all hold List&lt;Text&gt;.
        /// Each getter returns its own field's list, and two fields share one list only if a setter
        /// was given the same object for both.
        /// </summary>
        static object get_DesHeroSkill_25(ref object o)
        {
            return ((global::HeroView)o).DesHeroSkill;
        }
        static void set_DesHeroSkill_25(ref object o, object v)
        {
            ((global::HeroView)o).DesHeroSkill = (System.Collections.Generic.List<UnityEngine.UI.Text>)v;
        }
        static object get_DesEquip1Skill_26(ref object o)
        {
            return ((global::HeroView)o).DesEquip1Skill;
        }
        static void set_DesEquip1Skill_26(ref object o, object v)
        {
            ((global::HeroView)o).DesEquip1Skill = (System.Collections.Generic.List<UnityEngine.UI.Text>)v;
        }
        static object get_DesEquip2Skill_27(ref object o)
        {
            return ((global::HeroView)o).DesEquip2Skill;
        }
        static void set_DesEquip2Skill_27(ref object o, object v)
        {
            ((global::HeroView)o).DesEquip2Skill = (System.Collections.Generic.List<UnityEngine.UI.Text>)v;
        }
        static object get_DesRuneSkill1_28(ref object o)
        {
            return ((global::HeroView)o).DesRuneSkill1;
        }
        static void set_DesRuneSkill1_28(ref object o, object v)
        {
            ((global::HeroView)o).DesRuneSkill1 = (UnityEngine.UI.Text)v;
        }
        static object get_DesRuneSkill2_29(ref object o)
        {
            return ((global::HeroView)o).DesRuneSkill2;
        }
        static void set_DesRuneSkill2_29(ref object o, object v)
        {
            ((global::HeroView)o).DesRuneSkill2 = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// Stars holds GameObject entries. The getter hands out the live list, so toggling an
        /// element through it affects the HeroView's objects.
        /// </summary>
        static object get_Stars_30(ref object o)
        {
            return ((global::HeroView)o).Stars;
        }
        /// <summary>
        /// Assigning a new list replaces the reference only. Any list object a caller got earlier
        /// from the getter stays as it was and no longer belongs to HeroView.
        /// </summary>
        static void set_Stars_30(ref object o, object v)
        {
            ((global::HeroView)o).Stars = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_ImageEquip1_31(ref object o)
        {
            return ((global::HeroView)o).ImageEquip1;
        }
        static void set_ImageEquip1_31(ref object o, object v)
        {
            ((global::HeroView)o).ImageEquip1 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageEquip2_32(ref object o)
        {
            return ((global::HeroView)o).ImageEquip2;
        }
        static void set_ImageEquip2_32(ref object o, object v)
        {
            ((global::HeroView)o).ImageEquip2 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRune1_33(ref object o)
        {
            return ((global::HeroView)o).ImageRune1;
        }
        static void set_ImageRune1_33(ref object o, object v)
        {
            ((global::HeroView)o).ImageRune1 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRune2_34(ref object o)
        {
            return ((global::HeroView)o).ImageRune2;
        }
        static void set_ImageRune2_34(ref object o, object v)
        {
            ((global::HeroView)o).ImageRune2 = (UnityEngine.UI.Image)v;
        }
        static object get_ObjTipEuip2_35(ref object o)
        {
            return ((global::HeroView)o).ObjTipEuip2;
        }
        static void set_ObjTipEuip2_35(ref object o, object v)
        {
            ((global::HeroView)o).ObjTipEuip2 = (UnityEngine.GameObject)v;
        }
        static object get_ObjTipRune1_36(ref object o)
        {
            return ((global::HeroView)o).ObjTipRune1;
        }
        static void set_ObjTipRune1_36(ref object o, object v)
        {
            ((global::HeroView)o).ObjTipRune1 = (UnityEngine.GameObject)v;
        }
        static object get_ObjTipRune2_37(ref object o)
        {
            return ((global::HeroView)o).ObjTipRune2;
        }
        static void set_ObjTipRune2_37(ref object o, object v)
        {
            ((global::HeroView)o).ObjTipRune2 = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// BagHeroTips is the third List&lt;GameObject&gt; field, after ProEmptyRayCast and Stars,
        /// and follows the same by-reference getter rule.
        /// </summary>
        static object get_BagHeroTips_38(ref object o)
        {
            return ((global::HeroView)o).BagHeroTips;
        }
        static void set_BagHeroTips_38(ref object o, object v)
        {
            ((global::HeroView)o).BagHeroTips = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        /// <summary>
        /// BtnEquip1 through BtnCharacter are typed as GameObject, not a button component. Callers
        /// get back the GameObject, and any component on it has to be fetched separately.
        /// </summary>
        static object get_BtnEquip1_39(ref object o)
        {
            return ((global::HeroView)o).BtnEquip1;
        }
        static void set_BtnEquip1_39(ref object o, object v)
        {
            ((global::HeroView)o).BtnEquip1 = (UnityEngine.GameObject)v;
        }
        static object get_BtnEquip2_40(ref object o)
        {
            return ((global::HeroView)o).BtnEquip2;
        }
        static void set_BtnEquip2_40(ref object o, object v)
        {
            ((global::HeroView)o).BtnEquip2 = (UnityEngine.GameObject)v;
        }
        static object get_BtnRune1_41(ref object o)
        {
            return ((global::HeroView)o).BtnRune1;
        }
        static void set_BtnRune1_41(ref object o, object v)
        {
            ((global::HeroView)o).BtnRune1 = (UnityEngine.GameObject)v;
        }
        static object get_BtnRune2_42(ref object o)
        {
            return ((global::HeroView)o).BtnRune2;
        }
        static void set_BtnRune2_42(ref object o, object v)
        {
            ((global::HeroView)o).BtnRune2 = (UnityEngine.GameObject)v;
        }
        static object get_BtnCharacter_43(ref object o)
        {
            return ((global::HeroView)o).BtnCharacter;
        }
        /// <summary>
        /// The cast throws for an object that is not a GameObject, such as a Component attached to
        /// one, even though the two are related in Unity.
        /// </summary>
        static void set_BtnCharacter_43(ref object o, object v)
        {
            ((global::HeroView)o).BtnCharacter = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// The last getter follows the same pattern as the first: cast o to HeroView and return the
        /// field boxed as object, here a List&lt;Text&gt; reference.
        /// </summary>
        static object get_AllDesSkills_44(ref object o)
        {
            return ((global::HeroView)o).AllDesSkills;
        }
        /// <summary>
        /// The last setter follows the same rule as the rest: it casts v to List&lt;Text&gt;,
        /// throws InvalidCastException on a mismatched type, and stores the reference uncopied.
        /// </summary>
        static void set_AllDesSkills_44(ref object o, object v)
        {
            ((global::HeroView)o).AllDesSkills = (System.Collections.Generic.List<UnityEngine.UI.Text>)v;
        }
    }
}
