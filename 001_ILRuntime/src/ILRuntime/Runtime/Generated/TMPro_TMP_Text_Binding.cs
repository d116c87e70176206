/*
 * Lets interpreted code set the text of a TMPro.TMP_Text by calling the engine's property setter
 * directly. Register looks up set_text(string) and redirects calls to it to set_text_0, which
 * reads the value and the target off the interpreter stack and assigns the property.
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
    unsafe class TMPro_TMP_Text_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setTextRedirection;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(TMPro.TMP_Text);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_text_0);


        }


        static StackObject* set_text_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed: the instance, and the value above it. Nothing is pushed
            // back, so the returned stack top is the instance's slot, esp minus 2.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The last argument sits on top, so esp minus 1 holds the new text. Each slot is freed
            // as soon as it has been read.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // CheckCLRTypes converts the stack object to the CLR type before the cast. A value of
            // the wrong type fails the cast here.
            TMPro.TMP_Text instance_of_this_method = (TMPro.TMP_Text)typeof(TMPro.TMP_Text).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.text = value;

            return __ret;
        }


    }
}
