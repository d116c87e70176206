/*
 * Redirects script calls to Spine.Skeleton.SetAttachment(string, string) into a static handler.
 * Register resolves that exact overload by its parameter types, and SetAttachment_0 unpacks the
 * instance and arguments from the interpreter stack and calls the method.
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
    internal partial class Spine_Skeleton_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(Spine.Skeleton);

            args = new Type[] { typeof(string), typeof(string) };
            method = type.GetMethod("SetAttachment", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetAttachment_0);

        }

        private static unsafe StackObject* SetAttachment_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            // The instance and two arguments occupy esp-3 through esp-1; __ret points at the
            // instance slot, so returning it pops all three values for this void call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments are read from the top down: esp-1 holds attachmentName, the last
            // parameter, and esp-2 holds slotName. The call then passes them back in declared
            // order.
            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            string attachmentName = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 2);
            string slotName = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 3);
            Spine.Skeleton instance = (Spine.Skeleton)typeof(Spine.Skeleton).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            instance.SetAttachment(slotName, attachmentName);
            return __ret;
        }
    }
}
