/*
 * Hooks two static TapDB calls that take no parameters, onResume and onStop, so interpreted code
 * runs them natively. Each handler only makes the call and returns the stack pointer it received,
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class TapDB_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate onStartRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setLevelRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate onResumeRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate onStopRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setUserRedirection;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;

            // An empty type array picks the overload with no parameters.
            args = new Type[] { };
            method = typeof(TapDB).GetMethod("onResume", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, onResume_2);
            args = new Type[] { };
            method = typeof(TapDB).GetMethod("onStop", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, onStop_3);
        }

        static StackObject* onResume_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // There are no arguments to pop and no return value to push, so subtracting zero
            // leaves the stack top where the caller left it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            TapDB.onResume();

            return __ret;
        }

        static StackObject* onStop_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same pattern as onResume_2: nothing is read from or written to the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            TapDB.onStop();

            return __ret;
        }
    }
}
