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
        /// <summary>
        /// This field is unused; the getter is registered directly.
        /// </summary>
        static CLRRedirectionDelegate rj;
        public BestHTTP_HTTPResponse_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags a = (BindingFlags)30;
            MethodBase b;
            Type[] c;
            Type e = typeof(BestHTTP.HTTPResponse);
            c = new Type[]{};
            b = e.GetMethod("get_DataAsText", a, null, c, null);
            app.RegisterCLRMethodRedirection(b, get_DataAsText_0);
        }


        /// <summary>
        /// The response instance is the single slot at esp-1, and the text result is pushed back
        /// into it. A null response throws a NullReferenceException inside the call.
        /// </summary>
        static StackObject* get_DataAsText_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            StackObject* c = ILIntepreter.Minus(__esp, 1);
            b = ILIntepreter.Minus(__esp, 1);
            BestHTTP.HTTPResponse d = (BestHTTP.HTTPResponse)typeof(BestHTTP.HTTPResponse).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            System.String e = d.DataAsText;
            return ILIntepreter.PushObject(c, __mStack, e);
        }


    }
}
