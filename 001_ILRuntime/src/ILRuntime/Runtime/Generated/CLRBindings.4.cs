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


        /// <summary>
        /// Called once per AppDomain, before interpreted code touches TipsView. Each member has its
        /// own entry, so a member renamed, removed or made non-public makes its lookup return null
        /// and must be regenerated here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members TipsView declares itself, so members
            // inherited from BaseView are never bound here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(TipsView);
            args = new Type[]{};
            // An empty argument array picks the parameterless getter. Properties with a private
            // setter only expose their getter to interpreted code.
            method = type.GetMethod("get_CanvasRoot", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CanvasRoot_0);
            args = new Type[]{};
            method = type.GetMethod("get_CurCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CurCamera_1);

            // Public fields get a direct getter and setter pair. Interpreted reads and writes then
            // skip reflection on every access.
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
        /// Stack on entry: the TipsView instance sits at esp-1. The result is written back into
        /// that same slot, so the call pops one argument and pushes one value.
        /// </summary>
        static StackObject* get_CanvasRoot_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Getter with no arguments: only "this" is on the stack, so the return slot is esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            TipsView instance_of_this_method = (TipsView)typeof(TipsView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the result is pushed, because the push reuses that
            // slot as the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CanvasRoot;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same layout as get_CanvasRoot_0: instance at esp-1, replaced by the camera reference.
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
        /// The field accessors receive the boxed instance. A wrong type throws InvalidCastException
        /// at the cast.
        /// </summary>
        static object get_ObjHandTip_0(ref object o)
        {
            return ((TipsView)o).ObjHandTip;
        }

        /// <summary>
        /// The value is cast to the declared field type. Null passes the cast and clears the field.
        /// </summary>
        static void set_ObjHandTip_0(ref object o, object v)
        {
            ((TipsView)o).ObjHandTip = (UnityEngine.GameObject)v;
        }

        static object get_CanvasGroupFloat_1(ref object o)
        {
            return ((TipsView)o).CanvasGroupFloat;
        }

        static void set_CanvasGroupFloat_1(ref object o, object v)
        {
            ((TipsView)o).CanvasGroupFloat = (UnityEngine.CanvasGroup)v;
        }

        static object get_DesTips_2(ref object o)
        {
            return ((TipsView)o).DesTips;
        }

        static void set_DesTips_2(ref object o, object v)
        {
            ((TipsView)o).DesTips = (UnityEngine.UI.Text)v;
        }

        static object get_DialogPanelView_3(ref object o)
        {
            return ((TipsView)o).DialogPanelView;
        }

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

        static void set_ItemInfoTips_6(ref object o, object v)
        {
            ((TipsView)o).ItemInfoTips = (ItemInfoTips)v;
        }

        static object get_GetRewardsView_7(ref object o)
        {
            return ((TipsView)o).GetRewardsView;
        }

        static void set_GetRewardsView_7(ref object o, object v)
        {
            ((TipsView)o).GetRewardsView = (GetRewardsView)v;
        }


    }
}
namespace ILRuntime.Runtime.Generated
{
    unsafe class TitleActivateView_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate takeTitlesGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate takeTitlesSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desMiaoShuGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desMiaoShuSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desSoulGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desSoulSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objSelectGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objSelectSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate roleFreeTitlesGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate roleFreeTitlesSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate herosGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate herosSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate btnAddGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate btnAddSetter;


        /// <summary>
        /// Fields only: TitleActivateView exposes no bound methods, so the method lookups used for
        /// TipsView are not needed here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(TitleActivateView);

            field = type.GetField("TakeTitles", flag);
            app.RegisterCLRFieldGetter(field, get_TakeTitles_0);
            app.RegisterCLRFieldSetter(field, set_TakeTitles_0);
            field = type.GetField("DesMiaoShu", flag);
            app.RegisterCLRFieldGetter(field, get_DesMiaoShu_1);
            app.RegisterCLRFieldSetter(field, set_DesMiaoShu_1);
            field = type.GetField("DesSoul", flag);
            app.RegisterCLRFieldGetter(field, get_DesSoul_2);
            app.RegisterCLRFieldSetter(field, set_DesSoul_2);
            field = type.GetField("ObjSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelect_3);
            app.RegisterCLRFieldSetter(field, set_ObjSelect_3);
            field = type.GetField("RoleFreeTitles", flag);
            app.RegisterCLRFieldGetter(field, get_RoleFreeTitles_4);
            app.RegisterCLRFieldSetter(field, set_RoleFreeTitles_4);
            field = type.GetField("Heros", flag);
            app.RegisterCLRFieldGetter(field, get_Heros_5);
            app.RegisterCLRFieldSetter(field, set_Heros_5);
            field = type.GetField("BtnAdd", flag);
            app.RegisterCLRFieldGetter(field, get_BtnAdd_6);
            app.RegisterCLRFieldSetter(field, set_BtnAdd_6);


        }


        /// <summary>
        /// The getter returns the live list, not a copy, so changes interpreted code makes to its
        /// elements are seen by the view.
        /// </summary>
        static object get_TakeTitles_0(ref object o)
        {
            return ((TitleActivateView)o).TakeTitles;
        }

        /// <summary>
        /// The setter replaces the whole list reference, so interpreted code and the view then
        /// share the same List instance.
        /// </summary>
        static void set_TakeTitles_0(ref object o, object v)
        {
            ((TitleActivateView)o).TakeTitles = (System.Collections.Generic.List<UiSlot>)v;
        }

        static object get_DesMiaoShu_1(ref object o)
        {
            return ((TitleActivateView)o).DesMiaoShu;
        }

        static void set_DesMiaoShu_1(ref object o, object v)
        {
            ((TitleActivateView)o).DesMiaoShu = (UnityEngine.UI.Text)v;
        }

        static object get_DesSoul_2(ref object o)
        {
            return ((TitleActivateView)o).DesSoul;
        }

        static void set_DesSoul_2(ref object o, object v)
        {
            ((TitleActivateView)o).DesSoul = (TMPro.TextMeshProUGUI)v;
        }

        static object get_ObjSelect_3(ref object o)
        {
            return ((TitleActivateView)o).ObjSelect;
        }

        static void set_ObjSelect_3(ref object o, object v)
        {
            ((TitleActivateView)o).ObjSelect = (UnityEngine.Transform)v;
        }

        static object get_RoleFreeTitles_4(ref object o)
        {
            return ((TitleActivateView)o).RoleFreeTitles;
        }

        static void set_RoleFreeTitles_4(ref object o, object v)
        {
            ((TitleActivateView)o).RoleFreeTitles = (System.Collections.Generic.List<UiSlot>)v;
        }

        static object get_Heros_5(ref object o)
        {
            return ((TitleActivateView)o).Heros;
        }

        static void set_Heros_5(ref object o, object v)
        {
            ((TitleActivateView)o).Heros = (System.Collections.Generic.List<UiSlot>)v;
        }

        static object get_BtnAdd_6(ref object o)
        {
            return ((TitleActivateView)o).BtnAdd;
        }

        static void set_BtnAdd_6(ref object o, object v)
        {
            ((TitleActivateView)o).BtnAdd = (UnityEngine.GameObject)v;
        }


    }
}
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Only the text setter is redirected. Other TMP_Text members fall back to the interpreter's
    /// default reflection path.
    /// </summary>
    unsafe class TMPro_TMP_Text_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setTextRedirection;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(TMPro.TMP_Text);
            // The single-string signature picks the text property's setter.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_text_0);


        }


        /// <summary>
        /// Stack on entry: the instance at esp-2 and the string value at esp-1. Both are popped,
        /// and since set_text returns nothing, __ret is esp-2 with nothing pushed.
        /// </summary>
        static StackObject* set_text_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The argument is read and freed first, from the top of the stack, then the instance
            // beneath it.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            TMPro.TMP_Text instance_of_this_method = (TMPro.TMP_Text)typeof(TMPro.TMP_Text).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Assigning through TMP_Text makes this one binding serve TextMeshProUGUI labels such
            // as DesSoul as well.
            instance_of_this_method.text = value;

            return __ret;
        }


    }
}
