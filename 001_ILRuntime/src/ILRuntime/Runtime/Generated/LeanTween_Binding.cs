/*
 * Lets interpreted code call LeanTween.cancel(GameObject) and read or write the static punch
 * curve. Register resolves the one-argument cancel overload by its parameter types and redirects
 * calls to cancel_2, which takes the argument off the interpreter stack. The punch field gets a
 * getter and setter that ignore the owner object, because the field is static.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class LeanTween_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(LeanTween);


            args = new Type[]{typeof(UnityEngine.GameObject)};
            // Passing an explicit Type array selects the overload that takes exactly one
            // GameObject; other cancel overloads are not redirected.
            method = type.GetMethod("cancel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, cancel_2);

            field = type.GetField("punch", flag);
            app.RegisterCLRFieldGetter(field, get_punch_0);
            app.RegisterCLRFieldSetter(field, set_punch_0);
        }

        /// <summary>
        /// With one argument and no return value, the new stack top is the slot the argument
        /// occupied, so __ret and the argument pointer are both __esp minus one. The slot is freed
        /// before cancel runs.
        /// </summary>
        static StackObject* cancel_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            LeanTween.cancel(gameObject);
            return __ret;
        }


        static object get_punch_0(ref object o)
        {
            return LeanTween.punch;
        }
        static void set_punch_0(ref object o, object v)
        {
            LeanTween.punch = (UnityEngine.AnimationCurve)v;
        }
    }
}
