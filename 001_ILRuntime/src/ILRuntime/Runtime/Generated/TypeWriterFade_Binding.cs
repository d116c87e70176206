/*
 * Lets interpreted code call TypeWriterFade.GoTypeWrite directly. Register finds the overload
 * taking a string and an Action and installs GoTypeWrite_0 as its redirection. The wrapper reads
 * the callback, then the text, then the instance off the interpreter's stack, frees each slot, and
 * forwards the values to the host method.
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
    unsafe class TypeWriterFade_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate goTypeWriteRedirection;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means a GoTypeWrite inherited from a base class is not found, and
            // Public leaves non-public members out.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::TypeWriterFade);
            // The string-then-Action parameter list picks the exact overload. The order matters:
            // the types must match the method's parameters in position.
            args = new Type[]{typeof(global::System.String), typeof(global::System.Action)};
            method = type.GetMethod("GoTypeWrite", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GoTypeWrite_0);
        }


        /// <summary>
        /// Two arguments plus the instance take three slots. esp-1 is completeCallback, esp-2 is
        /// content and esp-3 is the instance. __ret is esp-3, where the stack ends after this void
        /// call.
        /// </summary>
        static StackObject* GoTypeWrite_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // No null check is made on the text or the callback; whatever the stack holds is
            // passed on as it is.
            global::System.Action @completeCallback = (global::System.Action)typeof(global::System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::System.String @content = (global::System.String)typeof(global::System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::TypeWriterFade instance_of_this_method = (global::TypeWriterFade)typeof(global::TypeWriterFade).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.GoTypeWrite(@content, @completeCallback);

            return __ret;
        }



    }
}
