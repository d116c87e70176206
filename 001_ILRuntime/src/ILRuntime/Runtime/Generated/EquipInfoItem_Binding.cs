/*
 * Lets scripts run by the ILRuntime interpreter call Clear on the host class EquipInfoItem, and
 * read or write its six Text fields, without reflection on each access. Register is called once
 * with the AppDomain. It looks up each member and gives the AppDomain a static delegate from this
 * class. Later script accesses land in those delegates, which cast the boxed target and touch the
 * member directly.
 */
namespace ILRuntime.Runtime.Generated
{
    using ILRuntime.CLR.Method;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using System;
    using System.Collections.Generic;
    unsafe internal class EquipInfoItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Lookups match only public members, instance or static, that are declared on
            // EquipInfoItem itself, so inherited members are not found.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::EquipInfoItem);
            args = new Type[]{};
            // An empty argument array picks the Clear overload that takes no parameters.
            method = type.GetMethod("Clear", flag, null, args, null);
            // From here on, interpreted calls to Clear go to Clear_0 instead of a reflective
            // invoke.
            app.RegisterCLRMethodRedirection(method, Clear_0);
            field = type.GetField("DesAtk", flag);
            app.RegisterCLRFieldGetter(field, get_DesAtk_0);
            app.RegisterCLRFieldSetter(field, set_DesAtk_0);
            field = type.GetField("DesDef", flag);
            app.RegisterCLRFieldGetter(field, get_DesDef_1);
            app.RegisterCLRFieldSetter(field, set_DesDef_1);
            field = type.GetField("DesSpd", flag);
            app.RegisterCLRFieldGetter(field, get_DesSpd_2);
            app.RegisterCLRFieldSetter(field, set_DesSpd_2);
            field = type.GetField("DesMag", flag);
            app.RegisterCLRFieldGetter(field, get_DesMag_3);
            app.RegisterCLRFieldSetter(field, set_DesMag_3);
            field = type.GetField("DesSkill1", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkill1_4);
            app.RegisterCLRFieldSetter(field, set_DesSkill1_4);
            field = type.GetField("DesSkill2", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkill2_5);
            app.RegisterCLRFieldSetter(field, set_DesSkill2_5);


        }

        /// <summary>
        /// Stack-level stub for the instance call Clear(). The only argument on the interpreter
        /// stack is the target object, and Clear returns nothing, so no value is pushed back.
        /// </summary>
        static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The return pointer is the argument's own slot, so the stack drops by one. With __esp
            // at slot n, the instance sits at n-1 and n-1 is returned.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The slot is resolved through the managed object list and coerced to the CLR type
            // EquipInfoItem before the cast.
            global::EquipInfoItem instance_of_this_method = (global::EquipInfoItem)typeof(global::EquipInfoItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot can be released before the call because the instance is already held in a
            // local.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }


        static object get_DesAtk_0(ref object o)
        {
            return ((global::EquipInfoItem)o).DesAtk;
        }

        /// <summary>
        /// Setter pattern for every field here: the value is cast to Text, so null is stored as is
        /// and any other type throws before the field changes.
        /// </summary>
        static void set_DesAtk_0(ref object o, object v)
        {
            ((global::EquipInfoItem)o).DesAtk = (UnityEngine.UI.Text)v;
        }

        static object get_DesDef_1(ref object o)
        {
            return ((global::EquipInfoItem)o).DesDef;
        }

        static void set_DesDef_1(ref object o, object v)
        {
            ((global::EquipInfoItem)o).DesDef = (UnityEngine.UI.Text)v;
        }

        static object get_DesSpd_2(ref object o)
        {
            return ((global::EquipInfoItem)o).DesSpd;
        }

        static void set_DesSpd_2(ref object o, object v)
        {
            ((global::EquipInfoItem)o).DesSpd = (UnityEngine.UI.Text)v;
        }

        static object get_DesMag_3(ref object o)
        {
            return ((global::EquipInfoItem)o).DesMag;
        }

        static void set_DesMag_3(ref object o, object v)
        {
            ((global::EquipInfoItem)o).DesMag = (UnityEngine.UI.Text)v;
        }

        static object get_DesSkill1_4(ref object o)
        {
            return ((global::EquipInfoItem)o).DesSkill1;
        }

        static void set_DesSkill1_4(ref object o, object v)
        {
            ((global::EquipInfoItem)o).DesSkill1 = (UnityEngine.UI.Text)v;
        }

        static object get_DesSkill2_5(ref object o)
        {
            return ((global::EquipInfoItem)o).DesSkill2;
        }

        static void set_DesSkill2_5(ref object o, object v)
        {
            ((global::EquipInfoItem)o).DesSkill2 = (UnityEngine.UI.Text)v;
        }


    }
}
