/*
 * Lets interpreted script code build and drive HTTPRequest objects through direct native calls
 * instead of reflection. Register resolves each member by its exact name and parameter types and
 * binds it to a static redirect. Every redirect reads its arguments from the interpreter stack
 * top-down: the last parameter comes first and the instance, if any, comes last. It frees each
 * slot after reading it, makes the real call, and returns the lowest slot it consumed, pushing a
 * result there when the member returns one.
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
    unsafe partial class BestHTTP_HTTPRequest_Binding
    {
        public BestHTTP_HTTPRequest_Binding()
        {
        }

        /// <summary>
        /// Each lookup passes exact parameter types, so only the overload with that signature is
        /// chosen. Property accessors are found by their compiler names, such as set_Timeout.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on HTTPRequest itself, so an
            // inherited member with the same name would not match. Public excludes non-public
            // members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(BestHTTP.HTTPRequest);
            args = new Type[]{typeof(System.TimeSpan)};
            method = type.GetMethod("set_ConnectTimeout", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_ConnectTimeout_1);
            args = new Type[]{typeof(System.TimeSpan)};
            method = type.GetMethod("set_Timeout", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_Timeout_2);
            args = new Type[]{typeof(System.String), typeof(System.String)};
            method = type.GetMethod("SetHeader", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetHeader_3);
            args = new Type[]{typeof(System.Byte[])};
            method = type.GetMethod("set_RawData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_RawData_4);
            args = new Type[]{};
            method = type.GetMethod("Send", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Send_5);
            args = new Type[]{};
            method = type.GetMethod("get_State", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_State_6);
            // The constructor is found with GetConstructor rather than GetMethod, and the three
            // types must match its parameter list in order.
            args = new Type[] { typeof(System.Uri), typeof(BestHTTP.HTTPMethods), typeof(BestHTTP.OnRequestFinishedDelegate) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static StackObject* set_ConnectTimeout_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed: the instance and the TimeSpan. __ret points at the lower
            // one, so returning it with nothing pushed pops both and leaves no result, as fits a
            // void setter.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The last argument is pushed last, so the value sits at esp-1 and the instance below
            // it at esp-2. CheckCLRTypes converts the stored object to the CLR type before the
            // cast.
            System.TimeSpan @value = (System.TimeSpan)typeof(System.TimeSpan).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed once its object has been read, which releases whatever the slot
            // held in the managed stack.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            BestHTTP.HTTPRequest instance_of_this_method = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.ConnectTimeout = @value;
            return __ret;
        }

        static StackObject* set_Timeout_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same layout as set_ConnectTimeout_1: the value is at esp-1 and the instance at
            // esp-2, and returning esp-2 pops both.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.TimeSpan @value = (System.TimeSpan)typeof(System.TimeSpan).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            BestHTTP.HTTPRequest instance_of_this_method = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.Timeout = @value;
            return __ret;
        }

        /// <summary>
        /// Three slots are popped: the instance at esp-3, the name at esp-2 and the value at esp-1.
        /// They are passed as SetHeader(name, value), so name is the first argument even though it is
        /// read second.
        /// </summary>
        static StackObject* SetHeader_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String name = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            BestHTTP.HTTPRequest instance_of_this_method = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.SetHeader(name, @value);
            return __ret;
        }

        static StackObject* set_RawData_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same two-slot pattern: the byte array is read from esp-1 and the request from esp-2,
            // and nothing is pushed back.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Byte[] @value = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            BestHTTP.HTTPRequest instance_of_this_method = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.RawData = @value;
            return __ret;
        }

        static StackObject* Send_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance is on the stack, so __ret and the instance share esp-1. The
            // returned request is written into that same slot after it has been freed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            BestHTTP.HTTPRequest instance_of_this_method = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            BestHTTP.HTTPRequest result_of_this_method = instance_of_this_method.Send();
            // PushObject stores the result at __ret, so the call leaves exactly one value where
            // the instance was.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_State_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            BestHTTP.HTTPRequest instance_of_this_method = (BestHTTP.HTTPRequest)typeof(BestHTTP.HTTPRequest).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            // The State enum value is boxed when passed to PushObject and is pushed like any other
            // object.
            BestHTTP.HTTPRequestStates result_of_this_method = instance_of_this_method.State;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A constructor call has no instance on the stack. The three slots hold the uri, the
            // method type and the callback, and the new object replaces the lowest of them.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Arguments are read from the top down, so the callback, which is the last parameter,
            // comes first and the Uri comes last.
            BestHTTP.OnRequestFinishedDelegate callback = (BestHTTP.OnRequestFinishedDelegate)typeof(BestHTTP.OnRequestFinishedDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // CheckCLRTypes turns the interpreter's stored value into an HTTPMethods before the
            // cast.
            BestHTTP.HTTPMethods methodType = (BestHTTP.HTTPMethods)typeof(BestHTTP.HTTPMethods).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Uri uri = (System.Uri)typeof(System.Uri).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            // The request is built with the Uri, method and callback in declared order, the
            // reverse of the order in which they were read.
            BestHTTP.HTTPRequest result_of_this_method = new BestHTTP.HTTPRequest(uri, methodType, callback);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
