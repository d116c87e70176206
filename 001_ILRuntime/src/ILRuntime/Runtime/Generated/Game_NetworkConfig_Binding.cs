/*
 * Maps script calls to four static property getters of Game.NetworkConfig onto native redirection
 * methods. Register resolves each getter by its compiled name with an empty parameter list and
 * registers a redirection for it. When the interpreter reaches such a call, the redirection reads
 * the static property and pushes the value onto the interpreter stack as an object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Game_NetworkConfig_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(Game.NetworkConfig);
            // Property getters compile to methods named get_ followed by the property name, and
            // the empty Type[] selects the overload with no parameters; the four lookups reuse
            // args and method one after another.
            args = new Type[]{};
            method = type.GetMethod("get_ServerUrl", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ServerUrl_0);
            args = new Type[]{};
            method = type.GetMethod("get_DebugAccount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DebugAccount_1);
            args = new Type[]{};
            method = type.GetMethod("get_DebugPassedWord", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DebugPassedWord_2);
            args = new Type[]{};
            method = type.GetMethod("get_DebugNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DebugNum_3);
        }


        static StackObject* get_ServerUrl_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // A static getter has no instance and no arguments, so Minus(__esp, 0) leaves __ret
            // equal to __esp and the result goes into the slot at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = Game.NetworkConfig.ServerUrl;

            // PushObject places the property value at __ret, using __mStack for object storage,
            // and the pointer it returns is what the interpreter takes as the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_DebugAccount_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = Game.NetworkConfig.DebugAccount;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_DebugPassedWord_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = Game.NetworkConfig.DebugPassedWord;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_DebugNum_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            // Same pattern as get_ServerUrl_0; only the property read differs.
            var result_of_this_method = Game.NetworkConfig.DebugNum;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

    }
}
