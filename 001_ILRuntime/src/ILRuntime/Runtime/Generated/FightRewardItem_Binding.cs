/*
 * Lets ILRuntime-interpreted code call FightRewardItem's parameterless Clear method and read and
 * write four of its fields without reflection on each access. Register must be run on the
 * AppDomain first. It resolves the members by name and attaches static stubs. The Clear stub takes
 * the receiver from the interpreter stack and calls the real method. The field stubs cast the
 * receiver and the value to the concrete types.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class FightRewardItem_Binding
    {
        /// <summary>
        /// Member names must match exactly, because a name that is not declared on FightRewardItem
        /// makes the lookup return null.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(FightRewardItem);

            // Selects the overload of Clear that takes no arguments.
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);

            // Each field is bound with a getter and setter registered on the same FieldInfo.
            field = type.GetField("CanvasGroup", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroup_0);
            app.RegisterCLRFieldSetter(field, set_CanvasGroup_0);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_1);
            app.RegisterCLRFieldSetter(field, set_DesName_1);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_2);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_2);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_3);
            app.RegisterCLRFieldSetter(field, set_DesCount_3);

        }


        /// <summary>
        /// Redirection stub for Clear, whose single stack argument is the receiver.
        /// </summary>
        static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The method returns void, so the receiver's slot becomes the new top. For example,
            // __esp at slot 3 yields slot 2, popping one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FightRewardItem instance_of_this_method = (FightRewardItem)typeof(FightRewardItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver is kept in a local, so it remains usable after its slot is released.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }


        /// <summary>
        /// The getter casts the receiver and returns the field boxed as object.
        /// </summary>
        static object get_CanvasGroup_0(ref object o)
        {
            return ((FightRewardItem)o).CanvasGroup;
        }

        /// <summary>
        /// A value that is not a CanvasGroup throws InvalidCastException, while null is stored
        /// unchanged.
        /// </summary>
        static void set_CanvasGroup_0(ref object o, object v)
        {
            ((FightRewardItem)o).CanvasGroup = (UnityEngine.CanvasGroup)v;
        }
        static object get_DesName_1(ref object o)
        {
            return ((FightRewardItem)o).DesName;
        }

        static void set_DesName_1(ref object o, object v)
        {
            ((FightRewardItem)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_ImageIcon_2(ref object o)
        {
            return ((FightRewardItem)o).ImageIcon;
        }

        static void set_ImageIcon_2(ref object o, object v)
        {
            ((FightRewardItem)o).ImageIcon = (UnityEngine.UI.Image)v;
        }
        static object get_DesCount_3(ref object o)
        {
            return ((FightRewardItem)o).DesCount;
        }

        static void set_DesCount_3(ref object o, object v)
        {
            ((FightRewardItem)o).DesCount = (UnityEngine.UI.Text)v;
        }
    }
}
