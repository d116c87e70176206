/*
 * Connects the interpreter to the host TutorialView class, so interpreted code can call two of its
 * instance methods and read or write fourteen of its fields without reflection at call time.
 * Register looks each member up once by reflection and gives the AppDomain a static wrapper for
 * it. The two method wrappers take the arguments and the instance off the interpreter's evaluation
 * stack, free those slots, call the real method and return the pointer where a result would go.
 * The field wrappers are plain casts around a single field read or write.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>
    /// Marked unsafe because the method wrappers take and return raw StackObject pointers into the
    /// interpreter's evaluation stack.
    /// </summary>
    unsafe class TutorialView_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setTopMaskPosRedirection;
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate hideTopMaskRedirection;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate btnClickPointGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate btnClickPointSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate tutorialChaDetailViewGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate tutorialChaDetailViewSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objMaskAllGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objMaskAllSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate nextMovePointGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate nextMovePointSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate fightPanelGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate fightPanelSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate tipWin2PanelGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate tipWin2PanelSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate tipNightGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate tipNightSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate fxSeatKingPGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate fxSeatKingPSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate textSeatKingPGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate textSeatKingPSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate fxSeatKingEGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate fxSeatKingESetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate textSeatKingEGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate textSeatKingESetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate tipFightWinGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate tipFightWinSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate move1Getter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate move1Setter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate move2Getter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate move2Setter;


        /// <summary>
        /// Run this against the AppDomain before interpreted code uses these members, so the
        /// wrappers below are in place when those calls happen. Each member is looked up once here,
        /// and after that the wrapper is called instead of reflecting on every access.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on TutorialView itself, so a
            // method or field inherited from a base class is not found. Public leaves non-public
            // members out.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::TutorialView);
            // The parameter type array picks the overload by exact signature: only a SetTopMaskPos
            // taking a single Vector3 matches.
            args = new Type[]{typeof(global::UnityEngine.Vector3)};
            method = type.GetMethod("SetTopMaskPos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetTopMaskPos_0);
            // An empty type array selects the parameterless HideTopMask overload rather than any
            // overload that takes arguments.
            args = new Type[]{};
            method = type.GetMethod("HideTopMask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HideTopMask_1);
            // The same FieldInfo keys both the getter and the setter, so reads and writes of this
            // field from interpreted code both go through the wrapper pair with the matching
            // index.
            field = type.GetField("BtnClickPoint", flag);
            app.RegisterCLRFieldGetter(field, get_BtnClickPoint_0);
            app.RegisterCLRFieldSetter(field, set_BtnClickPoint_0);
            field = type.GetField("TutorialChaDetailView", flag);
            app.RegisterCLRFieldGetter(field, get_TutorialChaDetailView_1);
            app.RegisterCLRFieldSetter(field, set_TutorialChaDetailView_1);
            field = type.GetField("ObjMaskAll", flag);
            app.RegisterCLRFieldGetter(field, get_ObjMaskAll_2);
            app.RegisterCLRFieldSetter(field, set_ObjMaskAll_2);
            field = type.GetField("NextMovePoint", flag);
            app.RegisterCLRFieldGetter(field, get_NextMovePoint_3);
            app.RegisterCLRFieldSetter(field, set_NextMovePoint_3);
            field = type.GetField("FightPanel", flag);
            app.RegisterCLRFieldGetter(field, get_FightPanel_4);
            app.RegisterCLRFieldSetter(field, set_FightPanel_4);
            field = type.GetField("TipWin2Panel", flag);
            app.RegisterCLRFieldGetter(field, get_TipWin2Panel_5);
            app.RegisterCLRFieldSetter(field, set_TipWin2Panel_5);
            field = type.GetField("TipNight", flag);
            app.RegisterCLRFieldGetter(field, get_TipNight_6);
            app.RegisterCLRFieldSetter(field, set_TipNight_6);
            field = type.GetField("FxSeatKingP", flag);
            app.RegisterCLRFieldGetter(field, get_FxSeatKingP_7);
            app.RegisterCLRFieldSetter(field, set_FxSeatKingP_7);
            field = type.GetField("TextSeatKingP", flag);
            app.RegisterCLRFieldGetter(field, get_TextSeatKingP_8);
            app.RegisterCLRFieldSetter(field, set_TextSeatKingP_8);
            field = type.GetField("FxSeatKingE", flag);
            app.RegisterCLRFieldGetter(field, get_FxSeatKingE_9);
            app.RegisterCLRFieldSetter(field, set_FxSeatKingE_9);
            field = type.GetField("TextSeatKingE", flag);
            app.RegisterCLRFieldGetter(field, get_TextSeatKingE_10);
            app.RegisterCLRFieldSetter(field, set_TextSeatKingE_10);
            field = type.GetField("TipFightWin", flag);
            app.RegisterCLRFieldGetter(field, get_TipFightWin_11);
            app.RegisterCLRFieldSetter(field, set_TipFightWin_11);
            field = type.GetField("Move1", flag);
            app.RegisterCLRFieldGetter(field, get_Move1_12);
            app.RegisterCLRFieldSetter(field, set_Move1_12);
            field = type.GetField("Move2", flag);
            app.RegisterCLRFieldGetter(field, get_Move2_13);
            app.RegisterCLRFieldSetter(field, set_Move2_13);
        }


        /// <summary>
        /// Arguments sit on the stack in call order with the instance pushed first. With one
        /// argument, esp-1 holds topPos and esp-2 holds the instance. __ret is esp-2, so once both
        /// slots are used the stack drops back to where the instance was; the method is void, so
        /// nothing is written to that slot.
        /// </summary>
        static StackObject* SetTopMaskPos_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the stack value into the Vector3 the host method takes. The slot
            // is freed as soon as the value has been read out.
            global::UnityEngine.Vector3 @topPos = (global::UnityEngine.Vector3)typeof(global::UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The instance lies below the argument, at the bottom of this call's slots.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::TutorialView instance_of_this_method = (global::TutorialView)typeof(global::TutorialView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // If the stack held null for the instance, this call throws NullReferenceException in
            // host code.
            instance_of_this_method.SetTopMaskPos(@topPos);

            return __ret;
        }

        /// <summary>
        /// With no arguments the instance is the only slot, so the return pointer and the instance
        /// pointer are both esp-1.
        /// </summary>
        static StackObject* HideTopMask_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::TutorialView instance_of_this_method = (global::TutorialView)typeof(global::TutorialView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.HideTopMask();

            return __ret;
        }


        /// <summary>
        /// Each getter casts the boxed owner to TutorialView, so an owner of any other type throws
        /// InvalidCastException. The field value is returned boxed as object.
        /// </summary>
        static object get_BtnClickPoint_0(ref object o)
        {
            return ((global::TutorialView)o).BtnClickPoint;
        }
        /// <summary>
        /// Each setter casts v to the field's declared type. A null v passes the cast and clears
        /// the reference. A value of another type throws InvalidCastException before the field
        /// changes. The numeric suffix only pairs a getter with its setter and matches the order
        /// used in Register.
        /// </summary>
        static void set_BtnClickPoint_0(ref object o, object v)
        {
            ((global::TutorialView)o).BtnClickPoint = (global::UnityEngine.GameObject)v;
        }
        static object get_TutorialChaDetailView_1(ref object o)
        {
            return ((global::TutorialView)o).TutorialChaDetailView;
        }
        /// <summary>
        /// v must be a TutorialChaDetailView here. A GameObject holding that component does not
        /// pass this cast.
        /// </summary>
        static void set_TutorialChaDetailView_1(ref object o, object v)
        {
            ((global::TutorialView)o).TutorialChaDetailView = (global::TutorialChaDetailView)v;
        }
        static object get_ObjMaskAll_2(ref object o)
        {
            return ((global::TutorialView)o).ObjMaskAll;
        }
        /// <summary>
        /// The mask object is assigned as a GameObject, so a component taken from it has to be
        /// turned back into its GameObject first.
        /// </summary>
        static void set_ObjMaskAll_2(ref object o, object v)
        {
            ((global::TutorialView)o).ObjMaskAll = (global::UnityEngine.GameObject)v;
        }
        static object get_NextMovePoint_3(ref object o)
        {
            return ((global::TutorialView)o).NextMovePoint;
        }
        /// <summary>
        /// NextMovePoint is the one field typed as Transform, unlike the GameObject and CanvasGroup
        /// fields around it, so a GameObject passed here fails the cast.
        /// </summary>
        static void set_NextMovePoint_3(ref object o, object v)
        {
            ((global::TutorialView)o).NextMovePoint = (global::UnityEngine.Transform)v;
        }
        static object get_FightPanel_4(ref object o)
        {
            return ((global::TutorialView)o).FightPanel;
        }
        /// <summary>
        /// FightPanel and most of the later fields are CanvasGroup, so v must be the CanvasGroup
        /// component itself, not the GameObject that carries it.
        /// </summary>
        static void set_FightPanel_4(ref object o, object v)
        {
            ((global::TutorialView)o).FightPanel = (global::UnityEngine.CanvasGroup)v;
        }
        static object get_TipWin2Panel_5(ref object o)
        {
            return ((global::TutorialView)o).TipWin2Panel;
        }
        static void set_TipWin2Panel_5(ref object o, object v)
        {
            ((global::TutorialView)o).TipWin2Panel = (global::UnityEngine.CanvasGroup)v;
        }
        static object get_TipNight_6(ref object o)
        {
            return ((global::TutorialView)o).TipNight;
        }
        static void set_TipNight_6(ref object o, object v)
        {
            ((global::TutorialView)o).TipNight = (global::UnityEngine.CanvasGroup)v;
        }
        static object get_FxSeatKingP_7(ref object o)
        {
            return ((global::TutorialView)o).FxSeatKingP;
        }
        /// <summary>
        /// FxSeatKingP is a GameObject while its partner TextSeatKingP is a CanvasGroup, so the two
        /// setters need different kinds of value.
        /// </summary>
        static void set_FxSeatKingP_7(ref object o, object v)
        {
            ((global::TutorialView)o).FxSeatKingP = (global::UnityEngine.GameObject)v;
        }
        static object get_TextSeatKingP_8(ref object o)
        {
            return ((global::TutorialView)o).TextSeatKingP;
        }
        static void set_TextSeatKingP_8(ref object o, object v)
        {
            ((global::TutorialView)o).TextSeatKingP = (global::UnityEngine.CanvasGroup)v;
        }
        static object get_FxSeatKingE_9(ref object o)
        {
            return ((global::TutorialView)o).FxSeatKingE;
        }
        /// <summary>
        /// FxSeatKingE mirrors FxSeatKingP and also takes a GameObject.
        /// </summary>
        static void set_FxSeatKingE_9(ref object o, object v)
        {
            ((global::TutorialView)o).FxSeatKingE = (global::UnityEngine.GameObject)v;
        }
        static object get_TextSeatKingE_10(ref object o)
        {
            return ((global::TutorialView)o).TextSeatKingE;
        }
        static void set_TextSeatKingE_10(ref object o, object v)
        {
            ((global::TutorialView)o).TextSeatKingE = (global::UnityEngine.CanvasGroup)v;
        }
        static object get_TipFightWin_11(ref object o)
        {
            return ((global::TutorialView)o).TipFightWin;
        }
        static void set_TipFightWin_11(ref object o, object v)
        {
            ((global::TutorialView)o).TipFightWin = (global::UnityEngine.CanvasGroup)v;
        }
        /// <summary>
        /// Move1 and Move2 follow the same CanvasGroup getter and setter pattern as the panels
        /// above.
        /// </summary>
        static object get_Move1_12(ref object o)
        {
            return ((global::TutorialView)o).Move1;
        }
        static void set_Move1_12(ref object o, object v)
        {
            ((global::TutorialView)o).Move1 = (global::UnityEngine.CanvasGroup)v;
        }
        static object get_Move2_13(ref object o)
        {
            return ((global::TutorialView)o).Move2;
        }
        /// <summary>
        /// The last pair, index 13, closes the fields registered in Register.
        /// </summary>
        static void set_Move2_13(ref object o, object v)
        {
            ((global::TutorialView)o).Move2 = (global::UnityEngine.CanvasGroup)v;
        }
    }
}
