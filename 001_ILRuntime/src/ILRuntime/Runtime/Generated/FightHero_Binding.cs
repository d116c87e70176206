/*
 * Registers handlers with an ILRuntime AppDomain so that interpreted scripts reach FightHero's
 * SetFaceTo method, its FightBlank getter and twelve public fields through the static stubs below
 * rather than through reflection. Register looks each member up by reflection once and pairs it
 * with a stub. The method stubs read their arguments off the interpreter stack from the top down,
 * free each slot, call the real member, and leave any result in the lowest slot the call used. The
 * field stubs cast the boxed target and value to the member's declared type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class FightHero_Binding
    {

        public FightHero_Binding()
        {
        }

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to public members declared on FightHero itself, so
            // a member that is only inherited from a base class is not found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(FightHero);
            args = new Type[]{typeof(Assets.zScripts.Direction)};
            // Passing the exact parameter types selects the overload of SetFaceTo that takes a
            // single Direction.
            method = type.GetMethod("SetFaceTo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetFaceTo_1);
            args = new Type[]{};
            // A property is bound through its compiler-named accessor, get_FightBlank, with an
            // empty argument list.
            method = type.GetMethod("get_FightBlank", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_FightBlank_2);

            // Each field gets both a getter and a setter, and the numeric suffix pairs the two
            // delegates for the same field.
            field = type.GetField("SkeletonAnimation", flag);
            app.RegisterCLRFieldGetter(field, get_SkeletonAnimation_0);
            app.RegisterCLRFieldSetter(field, set_SkeletonAnimation_0);
            field = type.GetField("ObjPosition", flag);
            app.RegisterCLRFieldGetter(field, get_ObjPosition_1);
            app.RegisterCLRFieldSetter(field, set_ObjPosition_1);
            field = type.GetField("SpriteGhost", flag);
            app.RegisterCLRFieldGetter(field, get_SpriteGhost_2);
            app.RegisterCLRFieldSetter(field, set_SpriteGhost_2);
            field = type.GetField("BoxCollider2D", flag);
            app.RegisterCLRFieldGetter(field, get_BoxCollider2D_3);
            app.RegisterCLRFieldSetter(field, set_BoxCollider2D_3);
            field = type.GetField("FighterAni", flag);
            app.RegisterCLRFieldGetter(field, get_FighterAni_4);
            app.RegisterCLRFieldSetter(field, set_FighterAni_4);
            field = type.GetField("ObjFlashTip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjFlashTip_5);
            app.RegisterCLRFieldSetter(field, set_ObjFlashTip_5);
            field = type.GetField("ObjSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelect_6);
            app.RegisterCLRFieldSetter(field, set_ObjSelect_6);
            field = type.GetField("ImageTipCanAttack", flag);
            app.RegisterCLRFieldGetter(field, get_ImageTipCanAttack_7);
            app.RegisterCLRFieldSetter(field, set_ImageTipCanAttack_7);
            field = type.GetField("ObjChangeTip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjChangeTip_8);
            app.RegisterCLRFieldSetter(field, set_ObjChangeTip_8);
            field = type.GetField("IsDead", flag);
            app.RegisterCLRFieldGetter(field, get_IsDead_9);
            app.RegisterCLRFieldSetter(field, set_IsDead_9);
            field = type.GetField("OnTriggerBlank", flag);
            app.RegisterCLRFieldGetter(field, get_OnTriggerBlank_10);
            app.RegisterCLRFieldSetter(field, set_OnTriggerBlank_10);
            field = type.GetField("ImageDiZuo", flag);
            app.RegisterCLRFieldGetter(field, get_ImageDiZuo_11);
            app.RegisterCLRFieldSetter(field, set_ImageDiZuo_11);


        }


        /// <summary>
        /// The instance is pushed first and the argument after it, so for hero.SetFaceTo(d) the
        /// stack reads [hero][d] with __esp just above d.
        /// </summary>
        static StackObject* SetFaceTo_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Because the method is void, returning the slot where the instance sat pops both the
            // instance and the argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the boxed stack value into the Direction enum type before the
            // cast.
            Assets.zScripts.Direction @faceDic = (Assets.zScripts.Direction)typeof(Assets.zScripts.Direction).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed once its value has been copied into a local, so freeing it does
            // not affect the call below.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            FightHero instance_of_this_method = (FightHero)typeof(FightHero).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The real method runs only after both slots are read and freed.
            instance_of_this_method.SetFaceTo(@faceDic);

            return __ret;
        }

        /// <summary>
        /// Only the instance is on the stack, so __ret is __esp minus 1, and the property value
        /// overwrites the slot the instance occupied.
        /// </summary>
        static StackObject* get_FightBlank_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FightHero instance_of_this_method = (FightHero)typeof(FightHero).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.FightBlank;
            object obj_result_of_this_method = result_of_this_method;
            // When the result is an adaptor that wraps an interpreted object, the wrapped
            // ILInstance is pushed so the script sees its own object rather than the CLR wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            // Any other result, null included, is pushed as the CLR object itself.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Field getters receive the target boxed as object and return the field boxed; the cast
        /// throws InvalidCastException if o is not a FightHero.
        /// </summary>
        static object get_SkeletonAnimation_0(ref object o)
        {
            return ((FightHero)o).SkeletonAnimation;
        }

        /// <summary>
        /// Setters cast v to the field type, so a value of the wrong type throws
        /// InvalidCastException, while null stores null for reference-typed fields.
        /// </summary>
        static void set_SkeletonAnimation_0(ref object o, object v)
        {
            ((FightHero)o).SkeletonAnimation = (Spine.Unity.SkeletonAnimation)v;
        }

        static object get_ObjPosition_1(ref object o)
        {
            return ((FightHero)o).ObjPosition;
        }

        static void set_ObjPosition_1(ref object o, object v)
        {
            ((FightHero)o).ObjPosition = (UnityEngine.Transform)v;
        }

        static object get_SpriteGhost_2(ref object o)
        {
            return ((FightHero)o).SpriteGhost;
        }

        static void set_SpriteGhost_2(ref object o, object v)
        {
            ((FightHero)o).SpriteGhost = (SpriteGhost)v;
        }

        static object get_BoxCollider2D_3(ref object o)
        {
            return ((FightHero)o).BoxCollider2D;
        }

        static void set_BoxCollider2D_3(ref object o, object v)
        {
            ((FightHero)o).BoxCollider2D = (UnityEngine.BoxCollider2D)v;
        }

        static object get_FighterAni_4(ref object o)
        {
            return ((FightHero)o).FighterAni;
        }

        static void set_FighterAni_4(ref object o, object v)
        {
            ((FightHero)o).FighterAni = (FighterAni)v;
        }

        static object get_ObjFlashTip_5(ref object o)
        {
            return ((FightHero)o).ObjFlashTip;
        }

        static void set_ObjFlashTip_5(ref object o, object v)
        {
            ((FightHero)o).ObjFlashTip = (UnityEngine.GameObject)v;
        }

        static object get_ObjSelect_6(ref object o)
        {
            return ((FightHero)o).ObjSelect;
        }

        static void set_ObjSelect_6(ref object o, object v)
        {
            ((FightHero)o).ObjSelect = (UnityEngine.GameObject)v;
        }

        static object get_ImageTipCanAttack_7(ref object o)
        {
            return ((FightHero)o).ImageTipCanAttack;
        }

        static void set_ImageTipCanAttack_7(ref object o, object v)
        {
            ((FightHero)o).ImageTipCanAttack = (UnityEngine.SpriteRenderer)v;
        }

        static object get_ObjChangeTip_8(ref object o)
        {
            return ((FightHero)o).ObjChangeTip;
        }

        static void set_ObjChangeTip_8(ref object o, object v)
        {
            ((FightHero)o).ObjChangeTip = (UnityEngine.GameObject)v;
        }

        static object get_IsDead_9(ref object o)
        {
            return ((FightHero)o).IsDead;
        }

        /// <summary>
        /// IsDead is a value type, so v is unboxed; a null v throws NullReferenceException instead
        /// of storing false.
        /// </summary>
        static void set_IsDead_9(ref object o, object v)
        {
            ((FightHero)o).IsDead = (System.Boolean)v;
        }

        static object get_OnTriggerBlank_10(ref object o)
        {
            return ((FightHero)o).OnTriggerBlank;
        }

        /// <summary>
        /// The value must already be an Action&lt;FightBlank&gt; delegate, and a null v clears the
        /// callback.
        /// </summary>
        static void set_OnTriggerBlank_10(ref object o, object v)
        {
            ((FightHero)o).OnTriggerBlank = (System.Action<FightBlank>)v;
        }

        static object get_ImageDiZuo_11(ref object o)
        {
            return ((FightHero)o).ImageDiZuo;
        }

        /// <summary>
        /// This is the last field pair that Register binds.
        /// </summary>
        static void set_ImageDiZuo_11(ref object o, object v)
        {
            ((FightHero)o).ImageDiZuo = (UnityEngine.SpriteRenderer)v;
        }
    }
}
