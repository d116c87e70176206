/*
 * Gives interpreted code a direct, reflection-free path to the DataAsText getter of HTTPResponse.
 * Register looks up the parameterless get_DataAsText and binds it to the redirect. The redirect
 * pops the response instance, reads the property and pushes the string back into the instance's
 * slot.
 */
using BestHTTP;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using System;
using System.Collections.Generic;
using System.Reflection;
namespace ILRuntime.Runtime.Generated
{
    unsafe class BestHTTP_HTTPResponse_Binding
    {
        public BestHTTP_HTTPResponse_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(BestHTTP.HTTPResponse);
            args = new Type[]{};
            method = type.GetMethod("get_DataAsText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DataAsText_0);
        }


        static StackObject* get_DataAsText_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A getter consumes only the instance slot at esp-1, and the text result is pushed
            // into that same slot, so the stack depth does not change.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            BestHTTP.HTTPResponse instance_of_this_method = (BestHTTP.HTTPResponse)typeof(BestHTTP.HTTPResponse).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            System.String result_of_this_method = instance_of_this_method.DataAsText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
