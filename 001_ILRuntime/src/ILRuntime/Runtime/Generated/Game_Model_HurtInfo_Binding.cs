/*
 * Lets interpreted script code read and write the public fields of Game.Model.HurtInfo through
 * compiled delegates. Register runs against an AppDomain, looks up each of the 22 fields by name
 * and hands the AppDomain a getter and a setter delegate for it, and the runtime then calls those
 * static pairs with the instance passed as object. Getters box the field value into object, and
 * setters unbox the incoming object with a cast to the field's exact type. The name strings in
 * Register and the casts in each accessor must stay in step with the HurtInfo declaration.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Game_Model_HurtInfo_Binding
    {
        /// <summary>
        /// Reflection is used only here, once per field, to get the FieldInfo that keys each getter
        /// and setter registration; the accessors below use plain field access.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on HurtInfo itself, so an
            // inherited field would not be found; Instance and Static together let either kind of
            // field match.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Game.Model.HurtInfo);

            // GetField matches names case-sensitively under these flags (no IgnoreCase), so
            // renaming a HurtInfo field means changing this string too; the same FieldInfo is then
            // passed to both registrations that follow.
            field = type.GetField("Damage", flag);
            // The numeric suffix on each accessor pair, _0 through _21, keeps the 22 method names
            // distinct, and a field's getter and setter share the same suffix.
            app.RegisterCLRFieldGetter(field, get_Damage_0);
            app.RegisterCLRFieldSetter(field, set_Damage_0);
            field = type.GetField("DontFanji", flag);
            app.RegisterCLRFieldGetter(field, get_DontFanji_1);
            app.RegisterCLRFieldSetter(field, set_DontFanji_1);
            field = type.GetField("DontShanBi", flag);
            app.RegisterCLRFieldGetter(field, get_DontShanBi_2);
            app.RegisterCLRFieldSetter(field, set_DontShanBi_2);
            field = type.GetField("GongJiYuanGe", flag);
            app.RegisterCLRFieldGetter(field, get_GongJiYuanGe_3);
            app.RegisterCLRFieldSetter(field, set_GongJiYuanGe_3);
            // This field and the next, Hurter, are of type FightBlank, so their accessors pass an
            // object reference along instead of boxing a value.
            field = type.GetField("Attacker", flag);
            app.RegisterCLRFieldGetter(field, get_Attacker_4);
            app.RegisterCLRFieldSetter(field, set_Attacker_4);
            field = type.GetField("Hurter", flag);
            app.RegisterCLRFieldGetter(field, get_Hurter_5);
            app.RegisterCLRFieldSetter(field, set_Hurter_5);
            field = type.GetField("IsMagicAttack", flag);
            app.RegisterCLRFieldGetter(field, get_IsMagicAttack_6);
            app.RegisterCLRFieldSetter(field, set_IsMagicAttack_6);
            field = type.GetField("AttackCount", flag);
            app.RegisterCLRFieldGetter(field, get_AttackCount_7);
            app.RegisterCLRFieldSetter(field, set_AttackCount_7);
            field = type.GetField("IsCritical", flag);
            app.RegisterCLRFieldGetter(field, get_IsCritical_8);
            app.RegisterCLRFieldSetter(field, set_IsCritical_8);
            field = type.GetField("DamageEquip", flag);
            app.RegisterCLRFieldGetter(field, get_DamageEquip_9);
            app.RegisterCLRFieldSetter(field, set_DamageEquip_9);
            field = type.GetField("MainTarget", flag);
            app.RegisterCLRFieldGetter(field, get_MainTarget_10);
            app.RegisterCLRFieldSetter(field, set_MainTarget_10);
            field = type.GetField("IsFanJi", flag);
            app.RegisterCLRFieldGetter(field, get_IsFanJi_11);
            app.RegisterCLRFieldSetter(field, set_IsFanJi_11);
            field = type.GetField("IsMiss", flag);
            app.RegisterCLRFieldGetter(field, get_IsMiss_12);
            app.RegisterCLRFieldSetter(field, set_IsMiss_12);
            field = type.GetField("KillCount", flag);
            app.RegisterCLRFieldGetter(field, get_KillCount_13);
            app.RegisterCLRFieldSetter(field, set_KillCount_13);
            field = type.GetField("AllowFuHuo", flag);
            app.RegisterCLRFieldGetter(field, get_AllowFuHuo_14);
            app.RegisterCLRFieldSetter(field, set_AllowFuHuo_14);
            field = type.GetField("DontFuHuo", flag);
            app.RegisterCLRFieldGetter(field, get_DontFuHuo_15);
            app.RegisterCLRFieldSetter(field, set_DontFuHuo_15);
            field = type.GetField("DamageTeGong", flag);
            app.RegisterCLRFieldGetter(field, get_DamageTeGong_16);
            app.RegisterCLRFieldSetter(field, set_DamageTeGong_16);
            field = type.GetField("IsZhuanShouJiPo", flag);
            app.RegisterCLRFieldGetter(field, get_IsZhuanShouJiPo_17);
            app.RegisterCLRFieldSetter(field, set_IsZhuanShouJiPo_17);
            field = type.GetField("JvDaChuanTou", flag);
            app.RegisterCLRFieldGetter(field, get_JvDaChuanTou_18);
            app.RegisterCLRFieldSetter(field, set_JvDaChuanTou_18);
            field = type.GetField("CiYuanGongJi", flag);
            app.RegisterCLRFieldGetter(field, get_CiYuanGongJi_19);
            app.RegisterCLRFieldSetter(field, set_CiYuanGongJi_19);
            field = type.GetField("IsGeDang", flag);
            app.RegisterCLRFieldGetter(field, get_IsGeDang_20);
            app.RegisterCLRFieldSetter(field, set_IsGeDang_20);
            // Count is the last of the 22 fields; a new HurtInfo field is not covered by this
            // class until it gets its own GetField call, both registrations and a new _22 accessor
            // pair.
            field = type.GetField("Count", flag);
            app.RegisterCLRFieldGetter(field, get_Count_21);
            app.RegisterCLRFieldSetter(field, set_Count_21);


        }


        /// <summary>
        /// Every getter has this shape: o is cast to HurtInfo, which throws InvalidCastException if
        /// o holds another type and NullReferenceException at the field read if o is null, and the
        /// value comes back boxed, e.g. a Damage of 120 returns as a boxed Int32 120.
        /// </summary>
        static object get_Damage_0(ref object o)
        {
            return ((Game.Model.HurtInfo)o).Damage;
        }

        /// <summary>
        /// Every value-type setter unboxes v with a cast to the field's exact type: a boxed Int32
        /// works, but a boxed Int64 or Int16 throws InvalidCastException here, and a null v throws
        /// NullReferenceException.
        /// </summary>
        static void set_Damage_0(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).Damage = (System.Int32)v;
        }

        static object get_DontFanji_1(ref object o)
        {
            return ((Game.Model.HurtInfo)o).DontFanji;
        }

        /// <summary>
        /// The assignment through ((HurtInfo)o) changes the object that o refers to, so every
        /// holder of that reference sees it; C# rejects assigning to a field of an unboxed struct,
        /// so this compiles only because HurtInfo is a reference type.
        /// </summary>
        static void set_DontFanji_1(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).DontFanji = (System.Boolean)v;
        }

        static object get_DontShanBi_2(ref object o)
        {
            return ((Game.Model.HurtInfo)o).DontShanBi;
        }

        static void set_DontShanBi_2(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).DontShanBi = (System.Boolean)v;
        }

        static object get_GongJiYuanGe_3(ref object o)
        {
            return ((Game.Model.HurtInfo)o).GongJiYuanGe;
        }

        static void set_GongJiYuanGe_3(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).GongJiYuanGe = (System.Boolean)v;
        }

        static object get_Attacker_4(ref object o)
        {
            return ((Game.Model.HurtInfo)o).Attacker;
        }

        /// <summary>
        /// Unlike the value-type setters, this reference cast accepts a null v and stores it, while
        /// a non-FightBlank object throws InvalidCastException.
        /// </summary>
        static void set_Attacker_4(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).Attacker = (FightBlank)v;
        }

        static object get_Hurter_5(ref object o)
        {
            return ((Game.Model.HurtInfo)o).Hurter;
        }

        static void set_Hurter_5(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).Hurter = (FightBlank)v;
        }

        static object get_IsMagicAttack_6(ref object o)
        {
            return ((Game.Model.HurtInfo)o).IsMagicAttack;
        }

        static void set_IsMagicAttack_6(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).IsMagicAttack = (System.Boolean)v;
        }

        static object get_AttackCount_7(ref object o)
        {
            return ((Game.Model.HurtInfo)o).AttackCount;
        }

        /// <summary>
        /// The Int32 fields are Damage, AttackCount, DamageEquip, KillCount, DamageTeGong,
        /// JvDaChuanTou and Count; they take only a boxed Int32, and every other field that is not
        /// FightBlank is Boolean and needs a boxed bool.
        /// </summary>
        static void set_AttackCount_7(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).AttackCount = (System.Int32)v;
        }

        static object get_IsCritical_8(ref object o)
        {
            return ((Game.Model.HurtInfo)o).IsCritical;
        }

        static void set_IsCritical_8(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).IsCritical = (System.Boolean)v;
        }

        static object get_DamageEquip_9(ref object o)
        {
            return ((Game.Model.HurtInfo)o).DamageEquip;
        }

        static void set_DamageEquip_9(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).DamageEquip = (System.Int32)v;
        }

        static object get_MainTarget_10(ref object o)
        {
            return ((Game.Model.HurtInfo)o).MainTarget;
        }

        static void set_MainTarget_10(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).MainTarget = (System.Boolean)v;
        }

        static object get_IsFanJi_11(ref object o)
        {
            return ((Game.Model.HurtInfo)o).IsFanJi;
        }

        static void set_IsFanJi_11(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).IsFanJi = (System.Boolean)v;
        }

        static object get_IsMiss_12(ref object o)
        {
            return ((Game.Model.HurtInfo)o).IsMiss;
        }

        static void set_IsMiss_12(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).IsMiss = (System.Boolean)v;
        }

        static object get_KillCount_13(ref object o)
        {
            return ((Game.Model.HurtInfo)o).KillCount;
        }

        static void set_KillCount_13(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).KillCount = (System.Int32)v;
        }

        static object get_AllowFuHuo_14(ref object o)
        {
            return ((Game.Model.HurtInfo)o).AllowFuHuo;
        }

        static void set_AllowFuHuo_14(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).AllowFuHuo = (System.Boolean)v;
        }

        static object get_DontFuHuo_15(ref object o)
        {
            return ((Game.Model.HurtInfo)o).DontFuHuo;
        }

        static void set_DontFuHuo_15(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).DontFuHuo = (System.Boolean)v;
        }

        static object get_DamageTeGong_16(ref object o)
        {
            return ((Game.Model.HurtInfo)o).DamageTeGong;
        }

        static void set_DamageTeGong_16(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).DamageTeGong = (System.Int32)v;
        }

        static object get_IsZhuanShouJiPo_17(ref object o)
        {
            return ((Game.Model.HurtInfo)o).IsZhuanShouJiPo;
        }

        static void set_IsZhuanShouJiPo_17(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).IsZhuanShouJiPo = (System.Boolean)v;
        }

        static object get_JvDaChuanTou_18(ref object o)
        {
            return ((Game.Model.HurtInfo)o).JvDaChuanTou;
        }

        /// <summary>
        /// JvDaChuanTou is Int32 while its neighbours are Boolean, so passing a boxed bool here
        /// throws InvalidCastException.
        /// </summary>
        static void set_JvDaChuanTou_18(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).JvDaChuanTou = (System.Int32)v;
        }

        static object get_CiYuanGongJi_19(ref object o)
        {
            return ((Game.Model.HurtInfo)o).CiYuanGongJi;
        }

        static void set_CiYuanGongJi_19(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).CiYuanGongJi = (System.Boolean)v;
        }

        static object get_IsGeDang_20(ref object o)
        {
            return ((Game.Model.HurtInfo)o).IsGeDang;
        }

        static void set_IsGeDang_20(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).IsGeDang = (System.Boolean)v;
        }

        /// <summary>
        /// As with every value-type getter here, the result is a fresh boxed copy, so changing the
        /// returned object leaves the HurtInfo field as it was; writes must go through the matching
        /// setter.
        /// </summary>
        static object get_Count_21(ref object o)
        {
            return ((Game.Model.HurtInfo)o).Count;
        }

        static void set_Count_21(ref object o, object v)
        {
            ((Game.Model.HurtInfo)o).Count = (System.Int32)v;
        }


    }
}
