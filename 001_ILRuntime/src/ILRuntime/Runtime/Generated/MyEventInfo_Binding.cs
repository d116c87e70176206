/*
 * Gives ILRuntime direct access to MyEventInfo. Register binds getters and setters for its int and
 * bool fields and redirects its public parameterless constructor to Ctor_1. When interpreted code
 * creates a MyEventInfo with no arguments, the domain calls Ctor_1, which builds the object and
 * places it on the interpreter stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MyEventInfo_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_ArgInt_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_ArgInt_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_ArgBool_1;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_ArgBool_1;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirect_Ctor_0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirect_Ctor_1;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::MyEventInfo);
            field = type.GetField("ArgInt", flag);
            app.RegisterCLRFieldGetter(field, get_ArgInt_0);
            app.RegisterCLRFieldSetter(field, set_ArgInt_0);
            field = type.GetField("ArgBool", flag);
            app.RegisterCLRFieldGetter(field, get_ArgBool_1);
            app.RegisterCLRFieldSetter(field, set_ArgBool_1);
            args = new Type[]{};
            // With an empty args array, GetConstructor matches only a public constructor that
            // takes no parameters, and returns null if none exists.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_1);


        }



        /// <summary>
        /// ArgInt is an int, so the returned object is a boxed copy of its current value.
        /// </summary>
        static object get_ArgInt_0(ref object o)
        {
            return ((global::MyEventInfo)o).ArgInt;
        }
        /// <summary>
        /// v must be a boxed Int32 exactly. A boxed long or short throws InvalidCastException even
        /// when the number fits, and null throws NullReferenceException.
        /// </summary>
        static void set_ArgInt_0(ref object o, object v)
        {
            ((global::MyEventInfo)o).ArgInt = (System.Int32)v;
        }
        static object get_ArgBool_1(ref object o)
        {
            // ArgBool is returned as a boxed copy; changing that copy does not change the field.
            return ((global::MyEventInfo)o).ArgBool;
        }
        static void set_ArgBool_1(ref object o, object v)
        {
            ((global::MyEventInfo)o).ArgBool = (System.Boolean)v;
        }

        /// <summary>
        /// The constructor takes no arguments, so nothing is popped. Minus with 0 leaves the return
        /// slot at the current stack top.
        /// </summary>
        static StackObject* Ctor_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            global::MyEventInfo result_of_this_method = new global::MyEventInfo();
            // PushObject writes the new instance into the slot at __ret, keeping the reference in
            // __mStack, and returns the stack pointer just past that slot as the interpreter's new
            // top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
