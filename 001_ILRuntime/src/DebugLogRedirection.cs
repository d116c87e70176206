using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using UnityEngine;
using ILRuntime.CLR.Utils;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

#if DEBUG && (UNITY_EDITOR || UNITY_ANDROID || UNITY_IPHONE)
/// <summary>
/// 重定向Debug.Log之类的函数，在日志后附加热更脚本的调用栈
/// </summary>
unsafe class DebugLogRedirection
{
    static CLRRedirectionDelegate Log_I1;
    static CLRRedirectionDelegate Log_I2;
    static CLRRedirectionDelegate LogError_I1;
    static CLRRedirectionDelegate LogError_I2;
    static CLRRedirectionDelegate LogWarning_I1;
    static CLRRedirectionDelegate LogWarning_I2;

    public static void Register(AppDomain app)
    {
        BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
        MethodBase method;

        {
            Type[] args = new Type[] { typeof(System.Object) };
            method = typeof(UnityEngine.Debug).GetMethod("Log", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Log_11);

            args = new Type[] { typeof(System.Object), typeof(UnityEngine.Object) };
            method = typeof(UnityEngine.Debug).GetMethod("Log", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Log_12);

            args = new Type[] { typeof(System.Object) };
            method = typeof(UnityEngine.Debug).GetMethod("LogError", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LogError_15);

            args = new Type[] { typeof(System.Object), typeof(UnityEngine.Object) };
            method = typeof(UnityEngine.Debug).GetMethod("LogError", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LogError_16);

            args = new Type[] { typeof(System.Object) };
            method = typeof(UnityEngine.Debug).GetMethod("LogWarning", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LogWarning_24);

            args = new Type[] { typeof(System.Object), typeof(UnityEngine.Object) };
            method = typeof(UnityEngine.Debug).GetMethod("LogWarning", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LogWarning_25);
        }
    }

    static string GetMessage(ILIntepreter __intp, AppDomain __domain, object msg)
    {
        var stack = __domain.DebugService.GetStackTrance(__intp);

        StringBuilder sb = new StringBuilder();

        sb.AppendLine(msg != null ? msg.ToString() : "Null");
        sb.AppendLine(stack);
        sb.AppendLine("--------------------------------------------");
        sb.AppendLine("--------------------------------------------");

        return sb.ToString();
    }

    static StackObject* Log_11(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
    {
        AppDomain __domain = __intp.AppDomain;
        StackObject* ptr_of_this_method;
        StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
        System.Object @message = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        var msg = GetMessage(__intp, __domain, message);
        UnityEngine.Debug.Log(msg);
        return __ret;
    }

    static StackObject* Log_12(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
    {
        AppDomain __domain = __intp.AppDomain;
        StackObject* ptr_of_this_method;
        StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
        UnityEngine.Object @context = (UnityEngine.Object)typeof(UnityEngine.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
        System.Object @message = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        var msg = GetMessage(__intp, __domain, message);
        UnityEngine.Debug.Log(msg, context);
        return __ret;
    }

    static StackObject* LogError_15(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
    {
        AppDomain __domain = __intp.AppDomain;
        StackObject* ptr_of_this_method;
        StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
        System.Object @message = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        var msg = GetMessage(__intp, __domain, message);
        UnityEngine.Debug.LogError(msg);
        return __ret;
    }

    static StackObject* LogError_16(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
    {
        AppDomain __domain = __intp.AppDomain;
        StackObject* ptr_of_this_method;
        StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
        UnityEngine.Object @context = (UnityEngine.Object)typeof(UnityEngine.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
        System.Object @message = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        var msg = GetMessage(__intp, __domain, message);
        UnityEngine.Debug.LogError(msg, context);
        return __ret;
    }

    static StackObject* LogException_22(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
    {
        AppDomain __domain = __intp.AppDomain;
        StackObject* ptr_of_this_method;
        StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
        System.Exception @exception = (System.Exception)typeof(System.Exception).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        var msg = GetMessage(__intp, __domain, exception);
        UnityEngine.Debug.LogError(msg);
        return __ret;
    }

    static StackObject* LogException_23(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
    {
        AppDomain __domain = __intp.AppDomain;
        StackObject* ptr_of_this_method;
        StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
        UnityEngine.Object @context = (UnityEngine.Object)typeof(UnityEngine.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
        System.Exception @exception = (System.Exception)typeof(System.Exception).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        var msg = GetMessage(__intp, __domain, exception);
        UnityEngine.Debug.LogError(msg, context);
        return __ret;
    }

    static StackObject* LogWarning_24(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
    {
        AppDomain __domain = __intp.AppDomain;
        StackObject* ptr_of_this_method;
        StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
        System.Object @message = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        var msg = GetMessage(__intp, __domain, message);
        UnityEngine.Debug.LogWarning(msg);
        return __ret;
    }

    static StackObject* LogWarning_25(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
    {
        AppDomain __domain = __intp.AppDomain;
        StackObject* ptr_of_this_method;
        StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
        UnityEngine.Object @context = (UnityEngine.Object)typeof(UnityEngine.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
        System.Object @message = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        __intp.Free(ptr_of_this_method);

        var msg = GetMessage(__intp, __domain, message);
        UnityEngine.Debug.LogWarning(msg, context);
        return __ret;
    }
}
#endif
