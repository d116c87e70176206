/*
 * Redirects script calls to the static extension method SkeletonExtensions.SetColor(Skeleton,
 * Color) into a handler that reads both arguments off the interpreter stack and calls the method
 * directly.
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
    internal class Spine_Unity_SkeletonExtensions_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(Spine.Unity.SkeletonExtensions);

            args = new Type[] { typeof(Spine.Skeleton), typeof(UnityEngine.Color) };
            method = type.GetMethod("SetColor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetColor_0);
        }

        private static unsafe StackObject* SetColor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            // As a static extension method it has no separate instance: the skeleton at esp-2 is
            // the first argument and the color at esp-1 the second, and __ret at esp-2 drops both
            // on return.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            // Color is a struct, so the cast unboxes the object returned by CheckCLRTypes; a null
            // or differently typed value throws here.
            UnityEngine.Color color = (UnityEngine.Color)typeof(UnityEngine.Color).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 2);
            Spine.Skeleton skeleton = (Spine.Skeleton)typeof(Spine.Skeleton).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            Spine.Unity.SkeletonExtensions.SetColor(skeleton, color);
            return __ret;
        }
    }
}
