/*
 * Lets interpreted scripts call EventTriggerListener's static Get and instance SetClickWithDrag as
 * direct host calls, and read or write its onClick, onDown, onUp, onEnter and onExit callback
 * fields. Register must run on the AppDomain before scripts use these members, pairing each
 * method, found by name and exact parameter types, with a handler here, and each field with a
 * getter and setter. Each method handler reads its arguments off the interpreter stack from the
 * top down, frees those slots, invokes the real member, and leaves any result where the first slot
 * was.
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
    internal unsafe class EventTriggerListener_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to public members written on EventTriggerListener
            // itself, so an inherited member would not be found by these names; Instance and
            // Static together let one flag set serve both the static Get and the instance members.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            Type[] args;
            Type type = typeof(EventTriggerListener);
            args = new Type[]{typeof(UnityEngine.GameObject)};
            app.RegisterCLRMethodRedirection(type.GetMethod("Get", flag, null, args, null), Get_0);
            args = new Type[]{typeof(UnityEngine.Events.UnityAction)};
            app.RegisterCLRMethodRedirection(type.GetMethod("SetClickWithDrag", flag, null, args, null), SetClickWithDrag_1);
            FieldInfo field;

            field = type.GetField("onClick", flag);
            app.RegisterCLRFieldGetter(field, get_onClick_0);
            app.RegisterCLRFieldSetter(field, set_onClick_0);
            field = type.GetField("onDown", flag);
            app.RegisterCLRFieldGetter(field, get_onDown_1);
            app.RegisterCLRFieldSetter(field, set_onDown_1);
            field = type.GetField("onUp", flag);
            app.RegisterCLRFieldGetter(field, get_onUp_2);
            app.RegisterCLRFieldSetter(field, set_onUp_2);
            field = type.GetField("onEnter", flag);
            app.RegisterCLRFieldGetter(field, get_onEnter_3);
            app.RegisterCLRFieldSetter(field, set_onEnter_3);
            field = type.GetField("onExit", flag);
            app.RegisterCLRFieldGetter(field, get_onExit_4);
            app.RegisterCLRFieldSetter(field, set_onExit_4);
        }
        /// <summary>
        /// Get is static with one argument, so the stack holds one slot: __esp minus 1 is both the
        /// GameObject argument and the slot the result is written into.
        /// </summary>
        static StackObject* Get_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the raw stack value into the host type before the cast, and the
            // slot is freed before the call so __ret can then receive the result.
            UnityEngine.GameObject @go = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = EventTriggerListener.Get(@go);

            object obj_result_of_this_method = result_of_this_method;
            // When the result is a host-side adaptor wrapping a script object, the script gets its
            // own inner instance back instead of the wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// For an instance call the instance sits below its argument, so the action is read at
        /// __esp minus 1, then the instance at minus 2, which is also the return base.
        /// </summary>
        static StackObject* SetClickWithDrag_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Events.UnityAction action = (UnityEngine.Events.UnityAction)typeof(UnityEngine.Events.UnityAction).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            EventTriggerListener instance_of_this_method = (EventTriggerListener)typeof(EventTriggerListener).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetClickWithDrag(action);

            // SetClickWithDrag returns nothing, so returning the base slot drops both consumed
            // slots and pushes no value.
            return __ret;
        }


        /// <summary>
        /// Field accessors receive the owner as object; an object of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        static object get_onClick_0(ref object o)
        {
            return ((EventTriggerListener)o).onClick;
        }
        /// <summary>
        /// A null value passes the delegate cast and is stored as null; any other
        /// non-Action&lt;GameObject&gt; value throws.
        /// </summary>
        static void set_onClick_0(ref object o, object v)
        {
            ((EventTriggerListener)o).onClick = (System.Action<UnityEngine.GameObject>)v;
        }
        static object get_onDown_1(ref object o)
        {
            return ((EventTriggerListener)o).onDown;
        }
        static void set_onDown_1(ref object o, object v)
        {
            ((EventTriggerListener)o).onDown = (System.Action<UnityEngine.GameObject>)v;
        }
        static object get_onUp_2(ref object o)
        {
            return ((EventTriggerListener)o).onUp;
        }
        static void set_onUp_2(ref object o, object v)
        {
            ((EventTriggerListener)o).onUp = (System.Action<UnityEngine.GameObject>)v;
        }
        static object get_onEnter_3(ref object o)
        {
            return ((EventTriggerListener)o).onEnter;
        }
        static void set_onEnter_3(ref object o, object v)
        {
            ((EventTriggerListener)o).onEnter = (System.Action<UnityEngine.GameObject>)v;
        }
        static object get_onExit_4(ref object o)
        {
            return ((EventTriggerListener)o).onExit;
        }
        static void set_onExit_4(ref object o, object v)
        {
            ((EventTriggerListener)o).onExit = (System.Action<UnityEngine.GameObject>)v;
        }


    }
}
