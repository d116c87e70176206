/*
 * Lets interpreted code build a System.Uri from a string by calling the real constructor directly.
 * Register looks up the constructor that takes one string and hooks Ctor_0 to it. Ctor_0 then
 * reads the string off the interpreter stack and pushes the new Uri back in its place.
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
    /// <summary>
    /// Declared unsafe because the redirection handler reads and writes raw StackObject pointers.
    /// </summary>
    unsafe class System_Uri_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate ctorRedirection;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;


            args = new Type[] { typeof(String) };
            method = typeof(System.Uri).GetConstructor(flag, null, args, null);
            // From here on, interpreted calls to this constructor are routed to Ctor_0.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument is consumed and one object is produced, so the result overwrites the
            // argument's slot. With esp at slot n, the string sits at n-1, and so does the Uri
            // afterwards.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String uriString = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            // The argument slot is freed before PushObject reuses that same slot for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = new System.Uri(uriString);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
