/*
 * Lets interpreted script code call FightWinItem.Clear and read or write nine of its public fields
 * through compiled code rather than reflection. Register finds the parameterless Clear method and
 * each field by name. It registers a method redirection for Clear and a getter and setter pair for
 * each field. When interpreted code calls Clear, Clear_0 runs in its place. Clear_0 takes the
 * FightWinItem instance off the interpreter's stack, releases that slot, calls Clear, and returns
 * the stack position the instance occupied.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class FightWinItem_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate Clear_Redirect;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate HeroId_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate HeroId_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate HeroLv_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate HeroLv_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate Slider_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate Slider_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate DesLv_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate DesLv_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate DesDie_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate DesDie_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ImageIcon_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ImageIcon_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate FxLvup_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate FxLvup_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate ObjLuvp_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate ObjLuvp_Set;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate DesTip_Get;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate DesTip_Set;

        /// <summary>
        /// Same lookup rules as the field bindings: only public members declared on FightWinItem
        /// itself are found, and names must match exactly.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::FightWinItem);
            // An empty argument-type array makes GetMethod choose the Clear overload with no
            // parameters. An overload that takes parameters would not match, and would not be
            // redirected.
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);
            field = type.GetField("HeroId", flag);
            app.RegisterCLRFieldGetter(field, get_HeroId_0);
            app.RegisterCLRFieldSetter(field, set_HeroId_0);
            field = type.GetField("HeroLv", flag);
            app.RegisterCLRFieldGetter(field, get_HeroLv_1);
            app.RegisterCLRFieldSetter(field, set_HeroLv_1);
            field = type.GetField("Slider", flag);
            app.RegisterCLRFieldGetter(field, get_Slider_2);
            app.RegisterCLRFieldSetter(field, set_Slider_2);
            field = type.GetField("DesLv", flag);
            app.RegisterCLRFieldGetter(field, get_DesLv_3);
            app.RegisterCLRFieldSetter(field, set_DesLv_3);
            field = type.GetField("DesDie", flag);
            app.RegisterCLRFieldGetter(field, get_DesDie_4);
            app.RegisterCLRFieldSetter(field, set_DesDie_4);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_5);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_5);
            field = type.GetField("FxLvup", flag);
            app.RegisterCLRFieldGetter(field, get_FxLvup_6);
            app.RegisterCLRFieldSetter(field, set_FxLvup_6);
            field = type.GetField("ObjLuvp", flag);
            app.RegisterCLRFieldGetter(field, get_ObjLuvp_7);
            app.RegisterCLRFieldSetter(field, set_ObjLuvp_7);
            field = type.GetField("DesTip", flag);
            app.RegisterCLRFieldGetter(field, get_DesTip_8);
            app.RegisterCLRFieldSetter(field, set_DesTip_8);


        }


        /// <summary>
        /// The interpreter calls this in place of Clear. __esp points just past the topmost
        /// argument. Clear is an instance method with no parameters, so that single argument is the
        /// FightWinItem itself.
        /// </summary>
        static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Clear returns void, so nothing is pushed. The returned pointer is the slot the
            // instance occupied, which leaves the stack one entry lower than before the call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot back as an object, with the AppDomain and the managed stack
            // __mStack passed in to resolve it. CheckCLRTypes then adapts the result for the cast
            // to FightWinItem, which throws if the caller passed some other type.
            global::FightWinItem instance_of_this_method = (global::FightWinItem)typeof(global::FightWinItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed only after the instance has been read into a local. Swapping these
            // two steps would read a slot that had already been released.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }


        static object get_HeroId_0(ref object o)
        {
            return ((global::FightWinItem)o).HeroId;
        }
        /// <summary>
        /// HeroId is a string: a null v sets it to null, and any non-string value throws
        /// InvalidCastException.
        /// </summary>
        static void set_HeroId_0(ref object o, object v)
        {
            ((global::FightWinItem)o).HeroId = (System.String)v;
        }
        static object get_HeroLv_1(ref object o)
        {
            return ((global::FightWinItem)o).HeroLv;
        }
        /// <summary>
        /// HeroLv is an int, so this cast unboxes. v must be a boxed Int32 exactly: a boxed 5 sets
        /// HeroLv to 5, but a boxed 5L, a boxed short or null throws instead of being converted.
        /// </summary>
        static void set_HeroLv_1(ref object o, object v)
        {
            ((global::FightWinItem)o).HeroLv = (System.Int32)v;
        }
        static object get_Slider_2(ref object o)
        {
            return ((global::FightWinItem)o).Slider;
        }
        static void set_Slider_2(ref object o, object v)
        {
            ((global::FightWinItem)o).Slider = (UnityEngine.UI.Slider)v;
        }
        static object get_DesLv_3(ref object o)
        {
            return ((global::FightWinItem)o).DesLv;
        }
        static void set_DesLv_3(ref object o, object v)
        {
            ((global::FightWinItem)o).DesLv = (UnityEngine.UI.Text)v;
        }
        static object get_DesDie_4(ref object o)
        {
            return ((global::FightWinItem)o).DesDie;
        }
        static void set_DesDie_4(ref object o, object v)
        {
            ((global::FightWinItem)o).DesDie = (UnityEngine.UI.Text)v;
        }
        static object get_ImageIcon_5(ref object o)
        {
            return ((global::FightWinItem)o).ImageIcon;
        }
        static void set_ImageIcon_5(ref object o, object v)
        {
            ((global::FightWinItem)o).ImageIcon = (UnityEngine.UI.Image)v;
        }
        static object get_FxLvup_6(ref object o)
        {
            return ((global::FightWinItem)o).FxLvup;
        }
        static void set_FxLvup_6(ref object o, object v)
        {
            ((global::FightWinItem)o).FxLvup = (UnityEngine.ParticleSystem)v;
        }
        static object get_ObjLuvp_7(ref object o)
        {
            return ((global::FightWinItem)o).ObjLuvp;
        }
        static void set_ObjLuvp_7(ref object o, object v)
        {
            ((global::FightWinItem)o).ObjLuvp = (UnityEngine.GameObject)v;
        }
        static object get_DesTip_8(ref object o)
        {
            return ((global::FightWinItem)o).DesTip;
        }
        /// <summary>
        /// The owner cast runs on every call, as in every other setter here, so an owner that is
        /// not a FightWinItem throws before DesTip is touched.
        /// </summary>
        static void set_DesTip_8(ref object o, object v)
        {
            ((global::FightWinItem)o).DesTip = (UnityEngine.UI.Text)v;
        }


    }
}
