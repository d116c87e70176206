/*
 * Lets scripts run by the ILRuntime interpreter call the static methods of Together.TGSDK, and
 * read and write its Action<string> fields, without reflection on each access. Register must run
 * on the AppDomain before script code uses these members. It resolves each member once by
 * reflection and maps it to one of the static handlers below. Each method handler takes its string
 * arguments off the interpreter stack, calls TGSDK directly and returns the new stack top. Each
 * getter or setter reads or writes one static callback field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime;
using ILRuntime.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using UnityEngine;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Together_TGSDK_Binding
    {
        /// <summary>
        /// Pairs each looked-up TGSDK member with its handler. Names and parameter type arrays must
        /// match TGSDK exactly, because GetMethod and GetField select members by them.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members written on TGSDK itself, so inherited
            // members with the same names are not matched. Static is the flag that lets these
            // static members be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Together.TGSDK);
            // The two Initialize overloads are told apart only by this array. One string selects
            // the form handled by Initialize_0, and two strings select the form handled by
            // Initialize_2.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("Initialize", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Initialize_0);
            // An empty array matches only a PreloadAd overload that takes no parameters.
            args = new Type[]{};
            method = type.GetMethod("PreloadAd", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PreloadAd_1);
            args = new Type[]{typeof(System.String), typeof(System.String)};
            method = type.GetMethod("Initialize", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Initialize_2);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("ShowAd", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowAd_4);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("ShowAdScene", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowAdScene_5);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("ReportAdRejected", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReportAdRejected_6);

            // Each field gets both a getter and a setter, so script code can read the current
            // callback as well as assign a new one. The FieldInfo is the key the interpreter uses
            // to find them.
            field = type.GetField("PreloadAdSuccessCallback", flag);
            app.RegisterCLRFieldGetter(field, get_PreloadAdSuccessCallback_0);
            app.RegisterCLRFieldSetter(field, set_PreloadAdSuccessCallback_0);
            field = type.GetField("PreloadAdFailedCallback", flag);
            app.RegisterCLRFieldGetter(field, get_PreloadAdFailedCallback_1);
            app.RegisterCLRFieldSetter(field, set_PreloadAdFailedCallback_1);
            field = type.GetField("CPAdLoadedCallback", flag);
            app.RegisterCLRFieldGetter(field, get_CPAdLoadedCallback_2);
            app.RegisterCLRFieldSetter(field, set_CPAdLoadedCallback_2);
            field = type.GetField("VideoAdLoadedCallback", flag);
            app.RegisterCLRFieldGetter(field, get_VideoAdLoadedCallback_3);
            app.RegisterCLRFieldSetter(field, set_VideoAdLoadedCallback_3);
            field = type.GetField("AdShowSuccessCallback", flag);
            app.RegisterCLRFieldGetter(field, get_AdShowSuccessCallback_4);
            app.RegisterCLRFieldSetter(field, set_AdShowSuccessCallback_4);
            field = type.GetField("AdShowFailedCallback", flag);
            app.RegisterCLRFieldGetter(field, get_AdShowFailedCallback_5);
            app.RegisterCLRFieldSetter(field, set_AdShowFailedCallback_5);
            field = type.GetField("AdCompleteCallback", flag);
            app.RegisterCLRFieldGetter(field, get_AdCompleteCallback_6);
            app.RegisterCLRFieldSetter(field, set_AdCompleteCallback_6);
            field = type.GetField("AdCloseCallback", flag);
            app.RegisterCLRFieldGetter(field, get_AdCloseCallback_7);
            app.RegisterCLRFieldSetter(field, set_AdCloseCallback_7);
            field = type.GetField("AdClickCallback", flag);
            app.RegisterCLRFieldGetter(field, get_AdClickCallback_8);
            app.RegisterCLRFieldSetter(field, set_AdClickCallback_8);
            field = type.GetField("AdRewardSuccessCallback", flag);
            app.RegisterCLRFieldGetter(field, get_AdRewardSuccessCallback_9);
            app.RegisterCLRFieldSetter(field, set_AdRewardSuccessCallback_9);
            field = type.GetField("AdRewardFailedCallback", flag);
            app.RegisterCLRFieldGetter(field, get_AdRewardFailedCallback_10);
            app.RegisterCLRFieldSetter(field, set_AdRewardFailedCallback_10);
        }

        /// <summary>
        /// This is the ILRuntime redirection handler shape. __esp points one past the last pushed
        /// argument, and the pointer returned becomes the caller's new stack top.
        /// </summary>
        static StackObject* Initialize_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Arguments are pushed left to right, so with one argument the only value sits at
            // __esp - 1. Initialize returns nothing, so returning that same slot drops the
            // argument and leaves nothing pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot, taking reference values such as strings from __mStack.
            // CheckCLRTypes converts the value to its CLR form before the cast, and a null string
            // stays null.
            System.String @p = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released after its value has been read into @p and before the call, so
            // it is already freed if Initialize throws.
            __intp.Free(ptr_of_this_method);

            global::Together.TGSDK.Initialize(@p);
            return __ret;
        }

        static StackObject* PreloadAd_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // There are no arguments to pop, so the stack top is returned unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::Together.TGSDK.PreloadAd();
            return __ret;
        }

        static StackObject* Initialize_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two arguments are consumed, so the new top is two slots down, where the first
            // argument was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            // The last argument is on top, so __esp - 1 holds the second parameter, which is read
            // first into @p.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @p = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // __esp - 2 holds the first parameter. For example, a script call Initialize(a, b)
            // leaves a at __esp - 2 and b at __esp - 1, so @id gets a and @p gets b.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @id = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments are passed in declaration order, @id then @p, even though they were
            // read in reverse.
            global::Together.TGSDK.Initialize(@id, @p);
            return __ret;
        }

        /// <summary>
        /// This follows the same one-string pattern as Initialize_0: read __esp - 1, free it,
        /// forward it to ShowAd and return __esp - 1 as the new top.
        /// </summary>
        static StackObject* ShowAd_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @p = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::Together.TGSDK.ShowAd(@p);
            return __ret;
        }

        /// <summary>
        /// This uses the same single-string pattern, forwarding the value to ShowAdScene.
        /// </summary>
        static StackObject* ShowAdScene_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @p = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::Together.TGSDK.ShowAdScene(@p);
            return __ret;
        }

        /// <summary>
        /// This uses the same single-string pattern for ReportAdRejected. The slot is freed before
        /// the call, so it is released even if the call throws.
        /// </summary>
        static StackObject* ReportAdRejected_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @p = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::Together.TGSDK.ReportAdRejected(@p);
            return __ret;
        }


        /// <summary>
        /// The field is static, so the ref object o instance argument passed by the interpreter is
        /// ignored. The current delegate is returned as object, and it may be null if nothing was
        /// assigned.
        /// </summary>
        static object get_PreloadAdSuccessCallback_0(ref object o)
        {
            return global::Together.TGSDK.PreloadAdSuccessCallback;
        }

        /// <summary>
        /// The assigned value must be an Action&lt;string&gt; or null. Any other object makes the
        /// cast throw InvalidCastException before the assignment, so the field keeps its old
        /// delegate.
        /// </summary>
        static void set_PreloadAdSuccessCallback_0(ref object o, object v)
        {
            global::Together.TGSDK.PreloadAdSuccessCallback = (System.Action<System.String>)v;
        }

        /// <summary>
        /// This is the same static getter pattern for PreloadAdFailedCallback; o is unused.
        /// </summary>
        static object get_PreloadAdFailedCallback_1(ref object o)
        {
            return global::Together.TGSDK.PreloadAdFailedCallback;
        }

        /// <summary>
        /// This setter has the same cast rule as set_PreloadAdSuccessCallback_0.
        /// </summary>
        static void set_PreloadAdFailedCallback_1(ref object o, object v)
        {
            global::Together.TGSDK.PreloadAdFailedCallback = (System.Action<System.String>)v;
        }

        /// <summary>
        /// This is a static getter for CPAdLoadedCallback and ignores the instance argument.
        /// </summary>
        static object get_CPAdLoadedCallback_2(ref object o)
        {
            return global::Together.TGSDK.CPAdLoadedCallback;
        }

        static void set_CPAdLoadedCallback_2(ref object o, object v)
        {
            global::Together.TGSDK.CPAdLoadedCallback = (System.Action<System.String>)v;
        }

        static object get_VideoAdLoadedCallback_3(ref object o)
        {
            return global::Together.TGSDK.VideoAdLoadedCallback;
        }

        /// <summary>
        /// The cast to Action&lt;string&gt; requires the script to supply a delegate of exactly
        /// that shape, or null.
        /// </summary>
        static void set_VideoAdLoadedCallback_3(ref object o, object v)
        {
            global::Together.TGSDK.VideoAdLoadedCallback = (System.Action<System.String>)v;
        }

        /// <summary>
        /// This is a static getter for AdShowSuccessCallback; o is unused.
        /// </summary>
        static object get_AdShowSuccessCallback_4(ref object o)
        {
            return global::Together.TGSDK.AdShowSuccessCallback;
        }

        static void set_AdShowSuccessCallback_4(ref object o, object v)
        {
            global::Together.TGSDK.AdShowSuccessCallback = (System.Action<System.String>)v;
        }

        static object get_AdShowFailedCallback_5(ref object o)
        {
            return global::Together.TGSDK.AdShowFailedCallback;
        }

        /// <summary>
        /// This setter follows the same cast rule; null clears AdShowFailedCallback.
        /// </summary>
        static void set_AdShowFailedCallback_5(ref object o, object v)
        {
            global::Together.TGSDK.AdShowFailedCallback = (System.Action<System.String>)v;
        }

        static object get_AdCompleteCallback_6(ref object o)
        {
            return global::Together.TGSDK.AdCompleteCallback;
        }

        static void set_AdCompleteCallback_6(ref object o, object v)
        {
            global::Together.TGSDK.AdCompleteCallback = (System.Action<System.String>)v;
        }

        /// <summary>
        /// This is a static getter for AdCloseCallback and returns whatever delegate is currently
        /// stored.
        /// </summary>
        static object get_AdCloseCallback_7(ref object o)
        {
            return global::Together.TGSDK.AdCloseCallback;
        }

        static void set_AdCloseCallback_7(ref object o, object v)
        {
            global::Together.TGSDK.AdCloseCallback = (System.Action<System.String>)v;
        }

        static object get_AdClickCallback_8(ref object o)
        {
            return global::Together.TGSDK.AdClickCallback;
        }

        /// <summary>
        /// This setter follows the same cast rule for AdClickCallback.
        /// </summary>
        static void set_AdClickCallback_8(ref object o, object v)
        {
            global::Together.TGSDK.AdClickCallback = (System.Action<System.String>)v;
        }

        static object get_AdRewardSuccessCallback_9(ref object o)
        {
            return global::Together.TGSDK.AdRewardSuccessCallback;
        }

        /// <summary>
        /// This setter follows the same cast rule for AdRewardSuccessCallback.
        /// </summary>
        static void set_AdRewardSuccessCallback_9(ref object o, object v)
        {
            global::Together.TGSDK.AdRewardSuccessCallback = (System.Action<System.String>)v;
        }

        static object get_AdRewardFailedCallback_10(ref object o)
        {
            return global::Together.TGSDK.AdRewardFailedCallback;
        }

        /// <summary>
        /// Like every setter here, this assigns rather than combines. Setting
        /// AdRewardFailedCallback replaces any previously stored delegate instead of adding another
        /// handler to it.
        /// </summary>
        static void set_AdRewardFailedCallback_10(ref object o, object v)
        {
            global::Together.TGSDK.AdRewardFailedCallback = (System.Action<System.String>)v;
        }



    }
}
