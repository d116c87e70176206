/*
 * Connects the CLR type TavernViewItem to the ILRuntime interpreter so that script code can call
 * its Clear method and use four of its public fields. Register looks each member up by name and
 * hands the AppDomain a static stub for it. Clear_0 takes the instance off the interpreter stack
 * and runs Clear on it. Each getter and setter pair reads or writes one field on an instance
 * passed in as an object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class TavernViewItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members that TavernViewItem declares itself, so
            // an inherited Clear or field with one of these names would not be found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::TavernViewItem);
            // An empty argument-type array selects the parameterless overload of Clear.
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);


            // Each field gets its getter registered before its setter, and the numeric suffix on
            // the stub names follows this registration order.
            field = type.GetField("Info", flag);
            app.RegisterCLRFieldGetter(field, get_Info_0);
            app.RegisterCLRFieldSetter(field, set_Info_0);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_1);
            app.RegisterCLRFieldSetter(field, set_DesName_1);
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_2);
            app.RegisterCLRFieldSetter(field, set_Icon_2);
            field = type.GetField("ObjWin", flag);
            app.RegisterCLRFieldGetter(field, get_ObjWin_3);
            app.RegisterCLRFieldSetter(field, set_ObjWin_3);


        }


        static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Clear takes only the instance and returns void. The slot of that sole argument (esp
            // - 1) therefore becomes the new stack top, which pops the argument and pushes no
            // result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the raw stack value into an object that the cast to
            // TavernViewItem can accept.
            global::TavernViewItem instance_of_this_method = (global::TavernViewItem)typeof(global::TavernViewItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed only after the instance has been copied into a local, so the call
            // below no longer reads the stack.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }



        /// <summary>
        /// Every field stub casts the boxed target to TavernViewItem. A target of any other type
        /// throws InvalidCastException.
        /// </summary>
        static object get_Info_0(ref object o)
        {
            return ((global::TavernViewItem)o).Info;
        }
        /// <summary>
        /// The setter casts v to the field's declared type, string here. A null v is stored as
        /// null.
        /// </summary>
        static void set_Info_0(ref object o, object v)
        {
            ((global::TavernViewItem)o).Info = (System.String)v;
        }
        static object get_DesName_1(ref object o)
        {
            return ((global::TavernViewItem)o).DesName;
        }
        static void set_DesName_1(ref object o, object v)
        {
            ((global::TavernViewItem)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_Icon_2(ref object o)
        {
            return ((global::TavernViewItem)o).Icon;
        }
        static void set_Icon_2(ref object o, object v)
        {
            ((global::TavernViewItem)o).Icon = (UnityEngine.UI.Image)v;
        }
        static object get_ObjWin_3(ref object o)
        {
            return ((global::TavernViewItem)o).ObjWin;
        }
        static void set_ObjWin_3(ref object o, object v)
        {
            ((global::TavernViewItem)o).ObjWin = (UnityEngine.GameObject)v;
        }
    }
}
