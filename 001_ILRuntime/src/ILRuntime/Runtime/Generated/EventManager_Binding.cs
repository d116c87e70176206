/*
 * Redirects calls to EventManager.AddEvent and EventManager.TriggerEvent made by interpreted code
 * straight to the CLR methods, reading the arguments off the interpreter's stack instead of going
 * through reflection. Register finds each method by its exact parameter types and binds it to its
 * handler. Each handler takes its two arguments off the stack, converts them to CLR types, frees
 * their stack slots and calls the static method.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class EventManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(EventManager);
            // The parameter types must match the declared signature exactly, otherwise GetMethod
            // returns null.
            args = new Type[] { typeof(System.String), typeof(UnityEngine.Events.UnityAction<MyEventInfo>) };
            method = type.GetMethod("AddEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddEvent_0);
            args = new Type[] { typeof(System.String), typeof(MyEventInfo) };
            method = type.GetMethod("TriggerEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, TriggerEvent_1);

        }

        static StackObject* AddEvent_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Both methods are static and return void, so the result pointer is the slot of the
            // first argument: the frame shrinks by the two arguments and nothing is pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Arguments sit in call order with the last one on top, so __esp minus 1 is the second
            // argument and __esp minus 2 is the first.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the stack value into an object of the declared CLR type
            // before the cast.
            UnityEngine.Events.UnityAction<MyEventInfo> @arg1 = (UnityEngine.Events.UnityAction<MyEventInfo>)typeof(UnityEngine.Events.UnityAction<MyEventInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @agreeEvent = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            EventManager.AddEvent(agreeEvent, @arg1);

            return __ret;
        }

        static StackObject* TriggerEvent_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            MyEventInfo @arg1 = (MyEventInfo)typeof(MyEventInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @agreeEvent = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            EventManager.TriggerEvent(agreeEvent, @arg1);

            return __ret;
        }



    }
}
