/*
 * Redirects script calls to the static Game.WebApiHelper.GetLoginAnnouncement so that they run
 * natively. Register picks the overload that takes a GameObject, an Action over a List of
 * LoginAnnouncement and a plain Action. The redirection reads those three arguments off the
 * interpreter stack, converts each to its CLR type and forwards them.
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
    unsafe class Game_WebApiHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(Game.WebApiHelper);
            args = new Type[]{typeof(UnityEngine.GameObject), typeof(System.Action<System.Collections.Generic.List<Game.LoginAnnouncement>>), typeof(System.Action)};
            method = type.GetMethod("GetLoginAnnouncement", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetLoginAnnouncement_0);
        }


        static StackObject* GetLoginAnnouncement_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // Three arguments and no instance put __ret three slots below __esp, and returning it
            // unchanged leaves nothing on the stack for this void call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments are read last-first: the slot at esp-1 holds the last parameter
            // (failureCallback), esp-2 holds callback and esp-3 holds parent; each slot is freed
            // right after its value is read out.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the raw stack object toward System.Action before the explicit
            // cast.
            System.Action failureCallback = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Action<System.Collections.Generic.List<Game.LoginAnnouncement>> callback = (System.Action<System.Collections.Generic.List<Game.LoginAnnouncement>>)typeof(System.Action<System.Collections.Generic.List<Game.LoginAnnouncement>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.GameObject parent = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            Game.WebApiHelper.GetLoginAnnouncement(parent, callback, failureCallback);

            return __ret;
        }

    }
}
