/*
 * Connects the interpreter to the compiled TreasureShopView type. Interpreted script code can then
 * call three of its parameterless instance methods and read or write nineteen of its fields
 * through static delegates. Register looks up each member once by name and hands the matching
 * delegate to the AppDomain, which calls that delegate for later accesses. The method wrappers
 * pull the target instance off the interpreter's evaluation stack, while the field accessors
 * receive it as a boxed object. Nothing is stored between calls, and each delegate works only on
 * its own arguments.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no state and has only static members, so Register can be called on any AppDomain that
    /// needs these bindings.
    /// </summary>
    unsafe class TreasureShopView_Binding
    {
        /// <summary>
        /// Must run before the interpreter resolves any of these members, because the redirections
        /// and accessors take effect only once they are stored in the AppDomain. The numeric
        /// suffixes pair each lookup with its wrapper: methods are numbered 0 to 2 and fields 0 to
        /// 18, in separate sequences.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the search to members declared on TreasureShopView itself, so an
            // inherited method or field of the same name is not found. Public and NonPublic
            // together let private members match as well.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(TreasureShopView);

            // An empty type array makes GetMethod pick the overload with no parameters. That is
            // the shape each wrapper below assumes when it reads exactly one stack slot.
            args = new Type[]{};
            method = type.GetMethod("GoDropAni", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GoDropAni_0);
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_1);
            args = new Type[]{};
            method = type.GetMethod("SetEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetEvent_2);

            // Each field gets both a getter and a setter keyed by the same FieldInfo, so
            // interpreted reads and writes of that field both go through the pair below.
            field = type.GetField("SkeletonGraphic", flag);
            app.RegisterCLRFieldGetter(field, get_SkeletonGraphic_0);
            app.RegisterCLRFieldSetter(field, set_SkeletonGraphic_0);
            field = type.GetField("BtnOk", flag);
            app.RegisterCLRFieldGetter(field, get_BtnOk_1);
            app.RegisterCLRFieldSetter(field, set_BtnOk_1);
            field = type.GetField("PreFabFxBalls", flag);
            app.RegisterCLRFieldGetter(field, get_PreFabFxBalls_2);
            app.RegisterCLRFieldSetter(field, set_PreFabFxBalls_2);
            field = type.GetField("ParentBall", flag);
            app.RegisterCLRFieldGetter(field, get_ParentBall_3);
            app.RegisterCLRFieldSetter(field, set_ParentBall_3);
            field = type.GetField("FxBalls", flag);
            app.RegisterCLRFieldGetter(field, get_FxBalls_4);
            app.RegisterCLRFieldSetter(field, set_FxBalls_4);
            field = type.GetField("RewardsItems", flag);
            app.RegisterCLRFieldGetter(field, get_RewardsItems_5);
            app.RegisterCLRFieldSetter(field, set_RewardsItems_5);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_6);
            app.RegisterCLRFieldSetter(field, set_Items_6);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_7);
            app.RegisterCLRFieldSetter(field, set_DesCount_7);
            field = type.GetField("PanelCount", flag);
            app.RegisterCLRFieldGetter(field, get_PanelCount_8);
            app.RegisterCLRFieldSetter(field, set_PanelCount_8);
            field = type.GetField("TreasureHum", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureHum_9);
            app.RegisterCLRFieldSetter(field, set_TreasureHum_9);
            field = type.GetField("TreasureJade", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureJade_10);
            app.RegisterCLRFieldSetter(field, set_TreasureJade_10);
            field = type.GetField("TreasureDragon", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureDragon_11);
            app.RegisterCLRFieldSetter(field, set_TreasureDragon_11);
            field = type.GetField("TreasureNight", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureNight_12);
            app.RegisterCLRFieldSetter(field, set_TreasureNight_12);
            field = type.GetField("BtnTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_BtnTreasure_13);
            app.RegisterCLRFieldSetter(field, set_BtnTreasure_13);
            field = type.GetField("PanelShopGroup", flag);
            app.RegisterCLRFieldGetter(field, get_PanelShopGroup_14);
            app.RegisterCLRFieldSetter(field, set_PanelShopGroup_14);
            // The last four fields are delegates, which the interpreter reads and assigns like any
            // other field; a set replaces the whole delegate rather than adding a handler to it.
            field = type.GetField("FinishOpenTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_FinishOpenTreasure_15);
            app.RegisterCLRFieldSetter(field, set_FinishOpenTreasure_15);
            field = type.GetField("OpenTreasureEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OpenTreasureEvent_16);
            app.RegisterCLRFieldSetter(field, set_OpenTreasureEvent_16);
            field = type.GetField("OnDropTreasureItem", flag);
            app.RegisterCLRFieldGetter(field, get_OnDropTreasureItem_17);
            app.RegisterCLRFieldSetter(field, set_OnDropTreasureItem_17);
            field = type.GetField("DropTreasureEvent", flag);
            app.RegisterCLRFieldGetter(field, get_DropTreasureEvent_18);
            app.RegisterCLRFieldSetter(field, set_DropTreasureEvent_18);


        }


        /// <summary>
        /// Redirects a call to GoDropAni. With no parameters, the only stack item is the receiver,
        /// sitting one slot below __esp.
        /// </summary>
        static StackObject* GoDropAni_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // For a void method the return slot is the receiver's own slot, so returning it pops
            // the instance and pushes nothing. Example: with the receiver in slot 9 and __esp at
            // 10, both pointers become 9 and the stack shrinks by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the stack slot into a managed object, consulting __mStack where the
            // slot refers to one. CheckCLRTypes adapts it to the CLR type before the cast, and a
            // receiver of another type makes the cast throw.
            TreasureShopView instance_of_this_method = (TreasureShopView)typeof(TreasureShopView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the call because the instance is already held in a local
            // and the slot is about to serve as the return position.
            __intp.Free(ptr_of_this_method);


            // If GoDropAni throws, the exception leaves this wrapper before __ret is returned.
            instance_of_this_method.GoDropAni();

            return __ret;
        }

        /// <summary>
        /// Uses the same stack handling as GoDropAni_0: one receiver slot is popped, nothing is
        /// pushed, and then Clear runs on the instance.
        /// </summary>
        static StackObject* Clear_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            TreasureShopView instance_of_this_method = (TreasureShopView)typeof(TreasureShopView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.Clear();

            return __ret;
        }

        /// <summary>
        /// Follows the same pattern again for SetEvent: it reads the receiver from the single slot
        /// under __esp, frees that slot, and returns it as the new stack top.
        /// </summary>
        static StackObject* SetEvent_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            TreasureShopView instance_of_this_method = (TreasureShopView)typeof(TreasureShopView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.SetEvent();

            return __ret;
        }


        /// <summary>
        /// Field getters receive the owner boxed as object and return the field's value as object.
        /// A value for o that is not a TreasureShopView makes the cast throw InvalidCastException.
        /// </summary>
        static object get_SkeletonGraphic_0(ref object o)
        {
            return ((TreasureShopView)o).SkeletonGraphic;
        }

        /// <summary>
        /// Setters cast v to the declared field type, so a value of a wrong type throws
        /// InvalidCastException while null is stored as null. The ref parameter o itself is never
        /// reassigned.
        /// </summary>
        static void set_SkeletonGraphic_0(ref object o, object v)
        {
            ((TreasureShopView)o).SkeletonGraphic = (Spine.Unity.SkeletonGraphic)v;
        }

        static object get_BtnOk_1(ref object o)
        {
            return ((TreasureShopView)o).BtnOk;
        }

        static void set_BtnOk_1(ref object o, object v)
        {
            ((TreasureShopView)o).BtnOk = (UnityEngine.GameObject)v;
        }

        static object get_PreFabFxBalls_2(ref object o)
        {
            return ((TreasureShopView)o).PreFabFxBalls;
        }

        /// <summary>
        /// Only the list reference is replaced; the setter neither copies nor merges elements, so
        /// the caller and the view then share one list.
        /// </summary>
        static void set_PreFabFxBalls_2(ref object o, object v)
        {
            ((TreasureShopView)o).PreFabFxBalls = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }

        static object get_ParentBall_3(ref object o)
        {
            return ((TreasureShopView)o).ParentBall;
        }

        static void set_ParentBall_3(ref object o, object v)
        {
            ((TreasureShopView)o).ParentBall = (UnityEngine.Transform)v;
        }

        static object get_FxBalls_4(ref object o)
        {
            return ((TreasureShopView)o).FxBalls;
        }

        static void set_FxBalls_4(ref object o, object v)
        {
            ((TreasureShopView)o).FxBalls = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }

        static object get_RewardsItems_5(ref object o)
        {
            return ((TreasureShopView)o).RewardsItems;
        }

        static void set_RewardsItems_5(ref object o, object v)
        {
            ((TreasureShopView)o).RewardsItems = (System.Collections.Generic.List<TreasureRewards>)v;
        }

        static object get_Items_6(ref object o)
        {
            return ((TreasureShopView)o).Items;
        }

        static void set_Items_6(ref object o, object v)
        {
            ((TreasureShopView)o).Items = (System.Collections.Generic.List<TreasureItem>)v;
        }

        static object get_DesCount_7(ref object o)
        {
            return ((TreasureShopView)o).DesCount;
        }

        static void set_DesCount_7(ref object o, object v)
        {
            ((TreasureShopView)o).DesCount = (UnityEngine.UI.Text)v;
        }

        static object get_PanelCount_8(ref object o)
        {
            return ((TreasureShopView)o).PanelCount;
        }

        static void set_PanelCount_8(ref object o, object v)
        {
            ((TreasureShopView)o).PanelCount = (UnityEngine.CanvasGroup)v;
        }

        static object get_TreasureHum_9(ref object o)
        {
            return ((TreasureShopView)o).TreasureHum;
        }

        static void set_TreasureHum_9(ref object o, object v)
        {
            ((TreasureShopView)o).TreasureHum = (Spine.Unity.SkeletonDataAsset)v;
        }

        static object get_TreasureJade_10(ref object o)
        {
            return ((TreasureShopView)o).TreasureJade;
        }

        static void set_TreasureJade_10(ref object o, object v)
        {
            ((TreasureShopView)o).TreasureJade = (Spine.Unity.SkeletonDataAsset)v;
        }

        static object get_TreasureDragon_11(ref object o)
        {
            return ((TreasureShopView)o).TreasureDragon;
        }

        static void set_TreasureDragon_11(ref object o, object v)
        {
            ((TreasureShopView)o).TreasureDragon = (Spine.Unity.SkeletonDataAsset)v;
        }

        static object get_TreasureNight_12(ref object o)
        {
            return ((TreasureShopView)o).TreasureNight;
        }

        static void set_TreasureNight_12(ref object o, object v)
        {
            ((TreasureShopView)o).TreasureNight = (Spine.Unity.SkeletonDataAsset)v;
        }

        static object get_BtnTreasure_13(ref object o)
        {
            return ((TreasureShopView)o).BtnTreasure;
        }

        static void set_BtnTreasure_13(ref object o, object v)
        {
            ((TreasureShopView)o).BtnTreasure = (UnityEngine.GameObject)v;
        }

        static object get_PanelShopGroup_14(ref object o)
        {
            return ((TreasureShopView)o).PanelShopGroup;
        }

        static void set_PanelShopGroup_14(ref object o, object v)
        {
            ((TreasureShopView)o).PanelShopGroup = (UnityEngine.CanvasGroup)v;
        }

        static object get_FinishOpenTreasure_15(ref object o)
        {
            return ((TreasureShopView)o).FinishOpenTreasure;
        }

        /// <summary>
        /// Assigning null here removes every handler at once, because the whole delegate is
        /// replaced.
        /// </summary>
        static void set_FinishOpenTreasure_15(ref object o, object v)
        {
            ((TreasureShopView)o).FinishOpenTreasure = (System.Action)v;
        }

        static object get_OpenTreasureEvent_16(ref object o)
        {
            return ((TreasureShopView)o).OpenTreasureEvent;
        }

        static void set_OpenTreasureEvent_16(ref object o, object v)
        {
            ((TreasureShopView)o).OpenTreasureEvent = (System.Action)v;
        }

        static object get_OnDropTreasureItem_17(ref object o)
        {
            return ((TreasureShopView)o).OnDropTreasureItem;
        }

        /// <summary>
        /// Unlike the other delegate fields, this one takes a TreasureRewards argument, so v must
        /// be an Action&lt;TreasureRewards&gt;; a plain Action fails the cast.
        /// </summary>
        static void set_OnDropTreasureItem_17(ref object o, object v)
        {
            ((TreasureShopView)o).OnDropTreasureItem = (System.Action<TreasureRewards>)v;
        }

        static object get_DropTreasureEvent_18(ref object o)
        {
            return ((TreasureShopView)o).DropTreasureEvent;
        }

        /// <summary>
        /// Follows the same replace-not-append rule as set_FinishOpenTreasure_15.
        /// </summary>
        static void set_DropTreasureEvent_18(ref object o, object v)
        {
            ((TreasureShopView)o).DropTreasureEvent = (System.Action)v;
        }


    }
}
