/*
 * Binds MapSelectItem for the ILRuntime interpreter in two ways. The parameterless Clear method
 * gets a redirection, so an interpreted call to Clear runs Clear_0. Clear_0 reads the instance
 * straight off the interpreter's stack and calls the real method. The Icon and DesCount fields get
 * getter and setter pairs that box the value out and cast it back in.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
 
    internal class MapSelectItem_Binding
    {
        private static CLRFieldGetterDelegate s_GetIconDelegate;
        private static CLRFieldSetterDelegate s_SetIconDelegate;
        private static CLRRedirectionDelegate s_ClearDelegate;

        static unsafe StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Clear takes no arguments and returns nothing, so the only stack slot in use is the
            // instance, one below __esp. Returning esp minus 1 pops that one slot. For example, if
            // __esp is slot 5, the instance sits in slot 4 and the stack ends at slot 4.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the stack slot into a CLR object, and CheckCLRTypes converts it to a
            // MapSelectItem before the cast. The slot is freed right after, because it is popped
            // on return.
            MapSelectItem instance_of_this_method = (MapSelectItem)typeof(MapSelectItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }


        private static CLRFieldGetterDelegate s_GetDesCountDelegate;
        private static CLRFieldSetterDelegate s_SetDesCountDelegate;

        static object get_Icon_0(ref object o)
        {
            return ((MapSelectItem)o).Icon;
        }

        static void set_Icon_0(ref object o, object v)
        {
            ((MapSelectItem)o).Icon = (UnityEngine.UI.Image)v;
        }

        static object get_DesCount_1(ref object o)
        {
            return ((MapSelectItem)o).DesCount;
        }

        static void set_DesCount_1(ref object o, object v)
        {
            ((MapSelectItem)o).DesCount = (UnityEngine.UI.Text)v;
        }


        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(MapSelectItem);
            args = new Type[]{};
            // The empty args array selects the Clear overload that has no parameters.
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_0);
            app.RegisterCLRFieldSetter(field, set_Icon_0);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_1);
            app.RegisterCLRFieldSetter(field, set_DesCount_1);


        }
    }
}
