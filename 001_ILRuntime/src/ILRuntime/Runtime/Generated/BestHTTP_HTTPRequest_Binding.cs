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
    unsafe partial class BestHTTP_HTTPRequest_Binding
    {
        /// <summary>
        /// These delegate fields are never assigned or read here; redirections are handed straight
        /// to the app domain in Register.
        /// </summary>
        static CLRRedirectionDelegate rb;
        static CLRRedirectionDelegate rc;
        static CLRRedirectionDelegate rd;
        static CLRRedirectionDelegate re;
        static CLRRedirectionDelegate rf;
        static CLRRedirectionDelegate rg;
        static CLRRedirectionDelegate rh;
        static CLRRedirectionDelegate ri;
        public BestHTTP_HTTPRequest_Binding()
        {
        }

        /// <summary>
        /// Each lookup must match the exact parameter types; if GetMethod returns null, the
        /// registration for that member has nothing to bind and the script falls back to the slower
        /// reflective path.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // 30 is Instance | Static | Public | NonPublic (2+4+8+16), so private and static
            // members are found too.
            BindingFlags a = (BindingFlags)30;
            MethodBase b;
            Type[] c;
            Type e = typeof(BestHTTP.HTTPRequest);
            c = new Type[]{typeof(System.TimeSpan)};
            b = e.GetMethod("set_ConnectTimeout", a, null, c, null);
            app.RegisterCLRMethodRedirection(b, set_ConnectTimeout_1);
            c = new Type[]{typeof(System.TimeSpan)};
            b = e.GetMethod("set_Timeout", a, null, c, null);
            app.RegisterCLRMethodRedirection(b, set_Timeout_2);
            c = new Type[]{typeof(System.String), typeof(System.String)};
            b = e.GetMethod("SetHeader", a, null, c, null);
            app.RegisterCLRMethodRedirection(b, SetHeader_3);
            c = new Type[]{typeof(System.Byte[])};
            b = e.GetMethod("set_RawData", a, null, c, null);
            app.RegisterCLRMethodRedirection(b, set_RawData_4);
            c = new Type[]{};
            b = e.GetMethod("Send", a, null, c, null);
            app.RegisterCLRMethodRedirection(b, Send_5);
            c = new Type[]{};
            b = e.GetMethod("get_State", a, null, c, null);
            app.RegisterCLRMethodRedirection(b, get_State_6);
            // The constructor is looked up with GetConstructor, not GetMethod, and its stub builds
            // the object itself instead of taking one off the stack.
            c = new Type[] { typeof(System.Uri), typeof(BestHTTP.HTTPMethods), typeof(BestHTTP.OnRequestFinishedDelegate) };
            b = e.GetConstructor(a, null, c, null);
            app.RegisterCLRMethodRedirection(b, Ctor_0);
        }


        /// <summary>
        /// Stack layout for an instance setter: the instance sits at esp-2 and the value at esp-1.
        /// The return pointer is esp-2, so both slots are popped and nothing is pushed for a void
        /// call.
        /// </summary>
        static StackObject* set_ConnectTimeout_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            // Arguments are read from the top down, last parameter first, and each slot is freed
            // once read so pooled references are released.
            StackObject* c = ILIntepreter.Minus(__esp, 2);
            b = ILIntepreter.Minus(__esp, 1);
            System.TimeSpan d = (System.TimeSpan)typeof(System.TimeSpan).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            b = ILIntepreter.Minus(__esp, 2);
            BestHTTP.HTTPRequest e = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            e.ConnectTimeout = d;
            return c;
        }

        static StackObject* set_Timeout_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            StackObject* c = ILIntepreter.Minus(__esp, 2);
            b = ILIntepreter.Minus(__esp, 1);
            System.TimeSpan d = (System.TimeSpan)typeof(System.TimeSpan).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            b = ILIntepreter.Minus(__esp, 2);
            BestHTTP.HTTPRequest e = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            e.Timeout = d;
            return c;
        }

        /// <summary>
        /// Three slots are popped: the instance at esp-3, the name at esp-2 and the value at esp-1.
        /// They are passed as SetHeader(name, value), so e is the first argument even though it is
        /// read second.
        /// </summary>
        static StackObject* SetHeader_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            StackObject* c = ILIntepreter.Minus(__esp, 3);
            b = ILIntepreter.Minus(__esp, 1);
            System.String d = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            b = ILIntepreter.Minus(__esp, 2);
            System.String e = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            b = ILIntepreter.Minus(__esp, 3);
            BestHTTP.HTTPRequest f = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            f.SetHeader(e, d);
            return c;
        }

        static StackObject* set_RawData_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            StackObject* c = ILIntepreter.Minus(__esp, 2);
            b = ILIntepreter.Minus(__esp, 1);
            System.Byte[] d = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            b = ILIntepreter.Minus(__esp, 2);
            BestHTTP.HTTPRequest e = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            e.RawData = d;
            return c;
        }

        /// <summary>
        /// With no arguments the instance is the only slot. The returned request is pushed back
        /// into that same slot, so the net stack change is zero.
        /// </summary>
        static StackObject* Send_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            StackObject* c = ILIntepreter.Minus(__esp, 1);
            b = ILIntepreter.Minus(__esp, 1);
            BestHTTP.HTTPRequest d = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            BestHTTP.HTTPRequest e = d.Send();
            return ILIntepreter.PushObject(c, __mStack, e);
        }

        /// <summary>
        /// The enum state is pushed as an object, so it gets boxed on the managed stack.
        /// </summary>
        static StackObject* get_State_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            StackObject* c = ILIntepreter.Minus(__esp, 1);
            b = ILIntepreter.Minus(__esp, 1);
            BestHTTP.HTTPRequest d = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            BestHTTP.HTTPRequestStates e = d.State;
            return ILIntepreter.PushObject(c, __mStack, e);
        }

        /// <summary>
        /// Three arguments and no instance, so the new request replaces the Uri slot at esp-3. The
        /// delegate is read first because it was pushed last.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain a = __intp.AppDomain;
            StackObject* b;
            StackObject* c = ILIntepreter.Minus(__esp, 3);
            b = ILIntepreter.Minus(__esp, 1);
            BestHTTP.OnRequestFinishedDelegate d = (BestHTTP.OnRequestFinishedDelegate)typeof(BestHTTP.OnRequestFinishedDelegate).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            b = ILIntepreter.Minus(__esp, 2);
            BestHTTP.HTTPMethods e = (BestHTTP.HTTPMethods)typeof(BestHTTP.HTTPMethods).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            b = ILIntepreter.Minus(__esp, 3);
            System.Uri f = (System.Uri)typeof(System.Uri).CheckCLRTypes(StackObject.ToObject(b, a, __mStack));
            __intp.Free(b);
            BestHTTP.HTTPRequest g = new BestHTTP.HTTPRequest(f, e, d);
            return ILIntepreter.PushObject(c, __mStack, g);
        }


    }
}
