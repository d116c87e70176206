/*
 * Lets the ILRuntime interpreter reach members of the host type TipsView through direct delegates.
 * Register looks up two parameterless property getters and eight public fields by reflection once,
 * then gives the AppDomain a redirection for each getter and a getter/setter pair for each field.
 * Later, when interpreted code touches one of these members, the interpreter calls the matching
 * static method here. Property redirections read the instance from the interpreter stack and write
 * the result back onto it, while field accessors cast the boxed instance and value to their
 * concrete types.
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
    unsafe class TipsView_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate canvasRootRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate curCameraRedirection;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objHandTipGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objHandTipSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate canvasGroupFloatGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate canvasGroupFloatSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desTipsGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desTipsSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate dialogPanelViewGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate dialogPanelViewSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate adGetPropViewGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate adGetPropViewSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate adShopViewGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate adShopViewSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate itemInfoTipsGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate itemInfoTipsSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getRewardsViewGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate getRewardsViewSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly with Public means only public members declared on TipsView itself are
            // found; an inherited or non-public member would give a null lookup.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(TipsView);
            // An empty argument array makes GetMethod select the parameterless overload, which is
            // the shape of a property getter.
            args = new Type[]{};
            method = type.GetMethod("get_CanvasRoot", flag, null, args, null);
            // The redirection is keyed by the MethodBase, so interpreted calls to the CanvasRoot
            // getter are routed to get_CanvasRoot_0 instead of being invoked normally.
            app.RegisterCLRMethodRedirection(method, get_CanvasRoot_0);
            args = new Type[]{};
            method = type.GetMethod("get_CurCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CurCamera_1);

            // Each field's getter and setter are registered against the same FieldInfo, so reads
            // and writes of ObjHandTip from interpreted code both go through this class.
            field = type.GetField("ObjHandTip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjHandTip_0);
            app.RegisterCLRFieldSetter(field, set_ObjHandTip_0);
            field = type.GetField("CanvasGroupFloat", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupFloat_1);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupFloat_1);
            field = type.GetField("DesTips", flag);
            app.RegisterCLRFieldGetter(field, get_DesTips_2);
            app.RegisterCLRFieldSetter(field, set_DesTips_2);
            field = type.GetField("DialogPanelView", flag);
            app.RegisterCLRFieldGetter(field, get_DialogPanelView_3);
            app.RegisterCLRFieldSetter(field, set_DialogPanelView_3);
            field = type.GetField("AdGetPropView", flag);
            app.RegisterCLRFieldGetter(field, get_AdGetPropView_4);
            app.RegisterCLRFieldSetter(field, set_AdGetPropView_4);
            field = type.GetField("AdShopView", flag);
            app.RegisterCLRFieldGetter(field, get_AdShopView_5);
            app.RegisterCLRFieldSetter(field, set_AdShopView_5);
            field = type.GetField("ItemInfoTips", flag);
            app.RegisterCLRFieldGetter(field, get_ItemInfoTips_6);
            app.RegisterCLRFieldSetter(field, set_ItemInfoTips_6);
            field = type.GetField("GetRewardsView", flag);
            app.RegisterCLRFieldGetter(field, get_GetRewardsView_7);
            app.RegisterCLRFieldSetter(field, set_GetRewardsView_7);


        }


        /// <summary>
        /// An instance getter with no arguments has only its `this` value on the stack, at __esp -
        /// 1; __ret points at that same slot, so the returned value replaces the consumed instance
        /// and the stack depth stays the same.
        /// </summary>
        static StackObject* get_CanvasRoot_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject reads the object stored at the slot, using __mStack for reference values,
            // and CheckCLRTypes converts it to TipsView before the cast.
            TipsView instance_of_this_method = (TipsView)typeof(TipsView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before PushObject writes the result into the same slot,
            // so the old content is released first.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CanvasRoot;

            // PushObject stores the result at __ret and returns the stack pointer just past it,
            // which the interpreter uses as the new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same stack pattern as get_CanvasRoot_0: the instance at __esp - 1 is read, freed, and
        /// replaced by the CurCamera value.
        /// </summary>
        static StackObject* get_CurCamera_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            TipsView instance_of_this_method = (TipsView)typeof(TipsView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CurCamera;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// o holds the boxed TipsView instance; the cast throws InvalidCastException if it is
        /// another type.
        /// </summary>
        static object get_ObjHandTip_0(ref object o)
        {
            return ((TipsView)o).ObjHandTip;
        }

        /// <summary>
        /// A null v passes through the cast and clears the field; a value of another type throws
        /// InvalidCastException.
        /// </summary>
        static void set_ObjHandTip_0(ref object o, object v)
        {
            ((TipsView)o).ObjHandTip = (UnityEngine.GameObject)v;
        }

        static object get_CanvasGroupFloat_1(ref object o)
        {
            return ((TipsView)o).CanvasGroupFloat;
        }

        /// <summary>
        /// v must be a UnityEngine.CanvasGroup or null, or the cast throws.
        /// </summary>
        static void set_CanvasGroupFloat_1(ref object o, object v)
        {
            ((TipsView)o).CanvasGroupFloat = (UnityEngine.CanvasGroup)v;
        }

        static object get_DesTips_2(ref object o)
        {
            return ((TipsView)o).DesTips;
        }

        /// <summary>
        /// v must be a UnityEngine.UI.Text or null; TextMeshPro text components are a different
        /// type and would fail this cast.
        /// </summary>
        static void set_DesTips_2(ref object o, object v)
        {
            ((TipsView)o).DesTips = (UnityEngine.UI.Text)v;
        }

        static object get_DialogPanelView_3(ref object o)
        {
            return ((TipsView)o).DialogPanelView;
        }

        /// <summary>
        /// The cast to DialogPanelView checks the value before it is stored, so a wrong type fails
        /// here, not later in TipsView.
        /// </summary>
        static void set_DialogPanelView_3(ref object o, object v)
        {
            ((TipsView)o).DialogPanelView = (DialogPanelView)v;
        }

        static object get_AdGetPropView_4(ref object o)
        {
            return ((TipsView)o).AdGetPropView;
        }

        static void set_AdGetPropView_4(ref object o, object v)
        {
            ((TipsView)o).AdGetPropView = (AdGetPropView)v;
        }

        static object get_AdShopView_5(ref object o)
        {
            return ((TipsView)o).AdShopView;
        }

        static void set_AdShopView_5(ref object o, object v)
        {
            ((TipsView)o).AdShopView = (AdShopView)v;
        }

        static object get_ItemInfoTips_6(ref object o)
        {
            return ((TipsView)o).ItemInfoTips;
        }

        /// <summary>
        /// v must be an ItemInfoTips or null, or the cast throws.
        /// </summary>
        static void set_ItemInfoTips_6(ref object o, object v)
        {
            ((TipsView)o).ItemInfoTips = (ItemInfoTips)v;
        }

        static object get_GetRewardsView_7(ref object o)
        {
            return ((TipsView)o).GetRewardsView;
        }

        /// <summary>
        /// Same cast rule as the other setters: v must be a GetRewardsView or null.
        /// </summary>
        static void set_GetRewardsView_7(ref object o, object v)
        {
            ((TipsView)o).GetRewardsView = (GetRewardsView)v;
        }


    }
}
