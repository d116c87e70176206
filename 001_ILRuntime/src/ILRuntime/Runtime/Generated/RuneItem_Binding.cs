/*
 * Exposes RuneItem to ILRuntime-interpreted code through one method redirection for the
 * parameterless Clear and getter/setter pairs for six Text fields. Register resolves everything
 * once by reflection and hands the delegates to the AppDomain. From then on, script calls to Clear
 * run Clear_0 and script field access runs the matching get_/set_ method. Clear_0 takes the
 * instance off the interpreter stack, frees its slot and calls the compiled method directly.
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
    unsafe class RuneItem_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate clearRedirection;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desTitleGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desTitleSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desSkillGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desSkillSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desAtkGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desAtkSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desDefGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desDefSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desSpdGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desSpdSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desMagGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desMagSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts lookups to members RuneItem declares, and Public excludes
            // non-public ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::RuneItem);
            // An empty Type[] selects the overload of Clear that takes no parameters. GetMethod
            // returns null if none matches.
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);

            // Field names are matched case-sensitively against RuneItem's public fields.
            field = type.GetField("DesTitle", flag);
            app.RegisterCLRFieldGetter(field, get_DesTitle_0);
            app.RegisterCLRFieldSetter(field, set_DesTitle_0);
            field = type.GetField("DesSkill", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkill_1);
            app.RegisterCLRFieldSetter(field, set_DesSkill_1);
            field = type.GetField("DesAtk", flag);
            app.RegisterCLRFieldGetter(field, get_DesAtk_2);
            app.RegisterCLRFieldSetter(field, set_DesAtk_2);
            field = type.GetField("DesDef", flag);
            app.RegisterCLRFieldGetter(field, get_DesDef_3);
            app.RegisterCLRFieldSetter(field, set_DesDef_3);
            field = type.GetField("DesSpd", flag);
            app.RegisterCLRFieldGetter(field, get_DesSpd_4);
            app.RegisterCLRFieldSetter(field, set_DesSpd_4);
            field = type.GetField("DesMag", flag);
            app.RegisterCLRFieldGetter(field, get_DesMag_5);
            app.RegisterCLRFieldSetter(field, set_DesMag_5);


        }


        /// <summary>
        /// With no arguments, the frame holds only the instance, at esp-1.
        /// </summary>
        static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret = esp-1 is the instance slot itself, so returning it pops the whole frame.
            // Clear returns void, so nothing is written back.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the instance from __mStack. If it is null, the Clear call below
            // throws NullReferenceException.
            RuneItem instance_of_this_method = (RuneItem)typeof(RuneItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before Clear runs, while the object stays reachable through the
            // local variable.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }



        /// <summary>
        /// All six getters follow one pattern: cast o to RuneItem and return the Text reference as
        /// object.
        /// </summary>
        static object get_DesTitle_0(ref object o)
        {
            return ((global::RuneItem)o).DesTitle;
        }
        /// <summary>
        /// Setters cast v to Text. Null clears the field, and a non-Text value throws
        /// InvalidCastException.
        /// </summary>
        static void set_DesTitle_0(ref object o, object v)
        {
            ((global::RuneItem)o).DesTitle = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesSkill_1(ref object o)
        {
            return ((global::RuneItem)o).DesSkill;
        }
        static void set_DesSkill_1(ref object o, object v)
        {
            ((global::RuneItem)o).DesSkill = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesAtk_2(ref object o)
        {
            return ((global::RuneItem)o).DesAtk;
        }
        static void set_DesAtk_2(ref object o, object v)
        {
            ((global::RuneItem)o).DesAtk = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesDef_3(ref object o)
        {
            return ((global::RuneItem)o).DesDef;
        }
        static void set_DesDef_3(ref object o, object v)
        {
            ((global::RuneItem)o).DesDef = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesSpd_4(ref object o)
        {
            return ((global::RuneItem)o).DesSpd;
        }
        static void set_DesSpd_4(ref object o, object v)
        {
            ((global::RuneItem)o).DesSpd = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesMag_5(ref object o)
        {
            return ((global::RuneItem)o).DesMag;
        }
        static void set_DesMag_5(ref object o, object v)
        {
            ((global::RuneItem)o).DesMag = (global::UnityEngine.UI.Text)v;
        }


    }
}
