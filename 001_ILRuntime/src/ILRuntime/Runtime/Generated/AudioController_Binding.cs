/*
 * Redirects two static AudioController methods, Play and GetAudioItem, so calls from
 * ILRuntime-interpreted code run stack-level handlers instead of reflective invocation. Each
 * handler takes its single string argument from the slot just below the interpreter's stack
 * pointer and frees that slot. It then calls the real method and pushes the result into the same
 * slot. A result that is a cross-binding adaptor is unwrapped to its interpreted instance first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    partial class AudioController_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AudioController);
            args = new Type[]{typeof(System.String)};
            // The lookup matches the name and an exact parameter list of one String. Overloads
            // with any other signature stay unredirected.
            method = type.GetMethod("Play", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Play_0);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("GetAudioItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAudioItem_12);


        }


        static unsafe StackObject* Play_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // There is no this argument and only one parameter, so the argument sits at __esp - 1
            // and __ret points at that same slot. The result therefore overwrites the consumed
            // argument, leaving the stack depth unchanged: one value in, one value out.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot's value, using __mStack for managed objects, and
            // CheckCLRTypes adapts it to a CLR String before the cast.
            System.String @pathOrURL = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument slot is freed before the real call, because the result is pushed into
            // that very slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AudioController.Play(@pathOrURL);
            object obj_result_of_this_method = result_of_this_method;
            // An adaptor wraps an interpreted object on the CLR side. Pushing its ILInstance lets
            // script code get back its own object rather than the wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows the same steps as Play_0 and differs only in which AudioController method it
        /// calls.
        /// </summary>
        static unsafe StackObject* GetAudioItem_12(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @pathOrURL = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AudioController.GetAudioItem(@pathOrURL);
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




    }
}
