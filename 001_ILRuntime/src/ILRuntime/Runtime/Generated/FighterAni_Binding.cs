/*
 * Binds FighterAni's parameterless SetEvent and ResetState, both accessors of its State property,
 * and seven public fields to the interpreter so scripts reach them through direct handlers.
 * Register must run on the AppDomain before scripts use these members; each method is looked up by
 * exact name and parameter types and paired with a handler below. The handlers read the owning
 * FighterAni and any argument off the interpreter stack from the top down, free those slots, then
 * call the real member. Six fields are parameterless System.Action callbacks and one holds a Spine
 * SkeletonAnimation, each with a getter and setter that cast through object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class FighterAni_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            Type[] args;
            Type type = typeof(FighterAni);
            args = new Type[]{};
            app.RegisterCLRMethodRedirection(type.GetMethod("SetEvent", flag, null, args, null), SetEvent_0);
            // set_State is matched by its single FightState parameter, while get_State below is
            // matched with an empty list.
            args = new Type[]{typeof(Assets.zScripts.FightState)};
            app.RegisterCLRMethodRedirection(type.GetMethod("set_State", flag, null, args, null), set_State_1);
            args = new Type[]{};
            app.RegisterCLRMethodRedirection(type.GetMethod("ResetState", flag, null, args, null), ResetState_2);
            args = new Type[]{};
            app.RegisterCLRMethodRedirection(type.GetMethod("get_State", flag, null, args, null), get_State_3);
            FieldInfo field;

            // ActionMagicHit through ActionEndDie are all System.Action fields, so their accessor
            // pairs differ only in the field they read or assign.
            field = type.GetField("ActionMagicHit", flag);
            app.RegisterCLRFieldGetter(field, get_ActionMagicHit_0);
            app.RegisterCLRFieldSetter(field, set_ActionMagicHit_0);
            field = type.GetField("ActionEndMagic", flag);
            app.RegisterCLRFieldGetter(field, get_ActionEndMagic_1);
            app.RegisterCLRFieldSetter(field, set_ActionEndMagic_1);
            field = type.GetField("ActionAttackHit", flag);
            app.RegisterCLRFieldGetter(field, get_ActionAttackHit_2);
            app.RegisterCLRFieldSetter(field, set_ActionAttackHit_2);
            field = type.GetField("ActionEndAttack", flag);
            app.RegisterCLRFieldGetter(field, get_ActionEndAttack_3);
            app.RegisterCLRFieldSetter(field, set_ActionEndAttack_3);
            field = type.GetField("ActionEndHurt", flag);
            app.RegisterCLRFieldGetter(field, get_ActionEndHurt_4);
            app.RegisterCLRFieldSetter(field, set_ActionEndHurt_4);
            field = type.GetField("ActionEndDie", flag);
            app.RegisterCLRFieldGetter(field, get_ActionEndDie_5);
            app.RegisterCLRFieldSetter(field, set_ActionEndDie_5);
            field = type.GetField("SkeletonAnimation", flag);
            app.RegisterCLRFieldGetter(field, get_SkeletonAnimation_6);
            app.RegisterCLRFieldSetter(field, set_SkeletonAnimation_6);
        }
        /// <summary>
        /// SetEvent has only the instance on the stack at __esp minus 1; returning that slot as the
        /// new top removes it with no result pushed.
        /// </summary>
        static StackObject* SetEvent_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FighterAni instance_of_this_method = (FighterAni)typeof(FighterAni).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetEvent();

            return __ret;
        }

        /// <summary>
        /// A property setter is an instance call with one argument: the instance sits at __esp
        /// minus 2 with the new value above it at minus 1, so the value is read first and minus 2
        /// is the return base.
        /// </summary>
        static StackObject* set_State_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The value arrives as an object and CheckCLRTypes converts it before the enum cast; a
            // failing cast throws here, before State is touched.
            Assets.zScripts.FightState value = (Assets.zScripts.FightState)typeof(Assets.zScripts.FightState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            FighterAni instance_of_this_method = (FighterAni)typeof(FighterAni).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Assigning the property runs FighterAni's own State setter, exactly as a host-side
            // assignment would.
            instance_of_this_method.State = value;

            return __ret;
        }

        static StackObject* ResetState_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FighterAni instance_of_this_method = (FighterAni)typeof(FighterAni).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ResetState();

            return __ret;
        }

        /// <summary>
        /// The enum result is pushed straight into the instance's slot with no adaptor check,
        /// unlike the handlers that return reference types.
        /// </summary>
        static StackObject* get_State_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FighterAni instance_of_this_method = (FighterAni)typeof(FighterAni).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.State;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Each Action getter returns the delegate held in the field, or null when none is set.
        /// </summary>
        static object get_ActionMagicHit_0(ref object o)
        {
            return ((FighterAni)o).ActionMagicHit;
        }
        /// <summary>
        /// A setter replaces the whole field, so any handlers already attached are dropped; null
        /// passes the cast and is stored as null.
        /// </summary>
        static void set_ActionMagicHit_0(ref object o, object v)
        {
            ((FighterAni)o).ActionMagicHit = (System.Action)v;
        }
        static object get_ActionEndMagic_1(ref object o)
        {
            return ((FighterAni)o).ActionEndMagic;
        }
        static void set_ActionEndMagic_1(ref object o, object v)
        {
            ((FighterAni)o).ActionEndMagic = (System.Action)v;
        }
        static object get_ActionAttackHit_2(ref object o)
        {
            return ((FighterAni)o).ActionAttackHit;
        }
        static void set_ActionAttackHit_2(ref object o, object v)
        {
            ((FighterAni)o).ActionAttackHit = (System.Action)v;
        }
        static object get_ActionEndAttack_3(ref object o)
        {
            return ((FighterAni)o).ActionEndAttack;
        }
        static void set_ActionEndAttack_3(ref object o, object v)
        {
            ((FighterAni)o).ActionEndAttack = (System.Action)v;
        }
        static object get_ActionEndHurt_4(ref object o)
        {
            return ((FighterAni)o).ActionEndHurt;
        }
        static void set_ActionEndHurt_4(ref object o, object v)
        {
            ((FighterAni)o).ActionEndHurt = (System.Action)v;
        }
        static object get_ActionEndDie_5(ref object o)
        {
            return ((FighterAni)o).ActionEndDie;
        }
        static void set_ActionEndDie_5(ref object o, object v)
        {
            ((FighterAni)o).ActionEndDie = (System.Action)v;
        }
        /// <summary>
        /// The getter hands back the same SkeletonAnimation object the FighterAni holds, since it
        /// is a reference type.
        /// </summary>
        static object get_SkeletonAnimation_6(ref object o)
        {
            return ((FighterAni)o).SkeletonAnimation;
        }
        /// <summary>
        /// A value that is not a Spine.Unity.SkeletonAnimation makes the cast throw
        /// InvalidCastException; null is stored as null.
        /// </summary>
        static void set_SkeletonAnimation_6(ref object o, object v)
        {
            ((FighterAni)o).SkeletonAnimation = (Spine.Unity.SkeletonAnimation)v;
        }


    }
}
