/*
 * Routes interpreted ILRuntime script access to the host TreasureView class through fixed static
 * functions. Register looks up three parameterless methods and fourteen public fields once. It
 * then registers with the AppDomain a redirection for each method and a getter and setter pair for
 * each field. When a script calls one of the methods, the matching stub reads the target object
 * from the top of the interpreter stack, frees that slot, calls the real method and returns the
 * new stack top. Field accesses pass the boxed TreasureView to the getter or setter, which casts
 * it and reads or assigns the field directly.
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
    /// Marked unsafe because the method stubs take and return raw StackObject pointers into the
    /// interpreter's evaluation stack.
    /// </summary>
    unsafe class TreasureView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on TreasureView itself, so a public
            // member inherited from a base class is not found here; Public excludes private and
            // protected members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::TreasureView);

            // An empty argument-type array makes GetMethod match only the overload with no
            // parameters, which is the shape each stub below expects: one stack slot holding the
            // instance and nothing else.
            args = new Type[]{};
            method = type.GetMethod("GoDropAniLittle", flag, null, args, null);
            // After this registration a script call to GoDropAniLittle is handed to
            // GoDropAniLittle_0 together with the current stack pointer.
            app.RegisterCLRMethodRedirection(method, GoDropAniLittle_0);

            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_1);

            args = new Type[]{};
            method = type.GetMethod("SetEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetEvent_2);


            // Each field gets a getter and setter pair; the numeric suffixes keep the accessor
            // names unique per field.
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
            field = type.GetField("PreFxDrop", flag);
            app.RegisterCLRFieldGetter(field, get_PreFxDrop_5);
            app.RegisterCLRFieldSetter(field, set_PreFxDrop_5);
            field = type.GetField("FxDropBalls", flag);
            app.RegisterCLRFieldGetter(field, get_FxDropBalls_6);
            app.RegisterCLRFieldSetter(field, set_FxDropBalls_6);
            field = type.GetField("RewardsLittle", flag);
            app.RegisterCLRFieldGetter(field, get_RewardsLittle_7);
            app.RegisterCLRFieldSetter(field, set_RewardsLittle_7);
            field = type.GetField("PanelTreasureItem", flag);
            app.RegisterCLRFieldGetter(field, get_PanelTreasureItem_8);
            app.RegisterCLRFieldSetter(field, set_PanelTreasureItem_8);
            field = type.GetField("FinishOpenTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_FinishOpenTreasure_9);
            app.RegisterCLRFieldSetter(field, set_FinishOpenTreasure_9);
            field = type.GetField("OpenTreasureEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OpenTreasureEvent_10);
            app.RegisterCLRFieldSetter(field, set_OpenTreasureEvent_10);
            field = type.GetField("OnDropTreasureItem", flag);
            app.RegisterCLRFieldGetter(field, get_OnDropTreasureItem_11);
            app.RegisterCLRFieldSetter(field, set_OnDropTreasureItem_11);
            field = type.GetField("DropTreasureEvent", flag);
            app.RegisterCLRFieldGetter(field, get_DropTreasureEvent_12);
            app.RegisterCLRFieldSetter(field, set_DropTreasureEvent_12);
            field = type.GetField("TreasureItemFree", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureItemFree_13);
            app.RegisterCLRFieldSetter(field, set_TreasureItemFree_13);


        }



        /// <summary>
        /// Stub for a parameterless void instance method: the only stack entry it consumes is the
        /// receiver, and nothing is pushed back.
        /// </summary>
        static StackObject* GoDropAniLittle_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __esp points one slot past the top, so __esp minus 1 is the receiver's slot;
            // returning that same address as the new top pops the receiver and leaves no return
            // value, e.g. with __esp at slot 10 the receiver sits in slot 9 and slot 9 is
            // returned, so the stack shrinks by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into a managed object using the domain and the managed
            // object list __mStack, and the result passes through CheckCLRTypes before the cast,
            // which throws InvalidCastException if the value is not a TreasureView.
            global::TreasureView instance_of_this_method = (global::TreasureView)typeof(global::TreasureView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the call so the stack no longer holds the object reference;
            // the local variable still keeps the instance for the call.
            __intp.Free(ptr_of_this_method);

            // A null receiver throws NullReferenceException here, after the slot has already been
            // freed.
            instance_of_this_method.GoDropAniLittle();

            return __ret;
        }

        /// <summary>
        /// Same pop, free and call sequence as GoDropAniLittle_0, invoking Clear on the receiver.
        /// </summary>
        static StackObject* Clear_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::TreasureView instance_of_this_method = (global::TreasureView)typeof(global::TreasureView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }

        /// <summary>
        /// Same sequence again, invoking SetEvent; the receiver slot is the only one consumed.
        /// </summary>
        static StackObject* SetEvent_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::TreasureView instance_of_this_method = (global::TreasureView)typeof(global::TreasureView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetEvent();

            return __ret;
        }



        /// <summary>
        /// Field getters receive the boxed instance by reference and return the field value as
        /// object; the cast throws InvalidCastException if o is not a TreasureView.
        /// </summary>
        static object get_SkeletonGraphic_0(ref object o)
        {
            return ((global::TreasureView)o).SkeletonGraphic;
        }

        /// <summary>
        /// Setters cast v to the field's declared type, here SkeletonGraphic, before assigning; a
        /// null v clears the field and a value of another type throws InvalidCastException.
        /// </summary>
        static void set_SkeletonGraphic_0(ref object o, object v)
        {
            ((global::TreasureView)o).SkeletonGraphic = (global::Spine.Unity.SkeletonGraphic)v;
        }

        static object get_BtnOk_1(ref object o)
        {
            return ((global::TreasureView)o).BtnOk;
        }

        static void set_BtnOk_1(ref object o, object v)
        {
            ((global::TreasureView)o).BtnOk = (global::UnityEngine.GameObject)v;
        }

        static object get_PreFabFxBalls_2(ref object o)
        {
            return ((global::TreasureView)o).PreFabFxBalls;
        }

        /// <summary>
        /// Assigning stores the given list reference itself, so later changes made through either
        /// reference are seen by both.
        /// </summary>
        static void set_PreFabFxBalls_2(ref object o, object v)
        {
            ((global::TreasureView)o).PreFabFxBalls = (global::System.Collections.Generic.List<global::UnityEngine.GameObject>)v;
        }

        static object get_ParentBall_3(ref object o)
        {
            return ((global::TreasureView)o).ParentBall;
        }

        static void set_ParentBall_3(ref object o, object v)
        {
            ((global::TreasureView)o).ParentBall = (global::UnityEngine.Transform)v;
        }

        static object get_FxBalls_4(ref object o)
        {
            return ((global::TreasureView)o).FxBalls;
        }

        static void set_FxBalls_4(ref object o, object v)
        {
            ((global::TreasureView)o).FxBalls = (global::System.Collections.Generic.List<global::UnityEngine.GameObject>)v;
        }

        static object get_PreFxDrop_5(ref object o)
        {
            return ((global::TreasureView)o).PreFxDrop;
        }

        static void set_PreFxDrop_5(ref object o, object v)
        {
            ((global::TreasureView)o).PreFxDrop = (global::System.Collections.Generic.List<global::UnityEngine.GameObject>)v;
        }

        static object get_FxDropBalls_6(ref object o)
        {
            return ((global::TreasureView)o).FxDropBalls;
        }

        static void set_FxDropBalls_6(ref object o, object v)
        {
            ((global::TreasureView)o).FxDropBalls = (global::System.Collections.Generic.List<global::UnityEngine.GameObject>)v;
        }

        static object get_RewardsLittle_7(ref object o)
        {
            return ((global::TreasureView)o).RewardsLittle;
        }

        static void set_RewardsLittle_7(ref object o, object v)
        {
            ((global::TreasureView)o).RewardsLittle = (global::System.Collections.Generic.List<global::UiSlot>)v;
        }

        static object get_PanelTreasureItem_8(ref object o)
        {
            return ((global::TreasureView)o).PanelTreasureItem;
        }

        static void set_PanelTreasureItem_8(ref object o, object v)
        {
            ((global::TreasureView)o).PanelTreasureItem = (global::UnityEngine.CanvasGroup)v;
        }

        static object get_FinishOpenTreasure_9(ref object o)
        {
            return ((global::TreasureView)o).FinishOpenTreasure;
        }

        /// <summary>
        /// Delegate fields are stored exactly as given; a null v leaves the field null.
        /// </summary>
        static void set_FinishOpenTreasure_9(ref object o, object v)
        {
            ((global::TreasureView)o).FinishOpenTreasure = (global::System.Action)v;
        }

        static object get_OpenTreasureEvent_10(ref object o)
        {
            return ((global::TreasureView)o).OpenTreasureEvent;
        }

        static void set_OpenTreasureEvent_10(ref object o, object v)
        {
            ((global::TreasureView)o).OpenTreasureEvent = (global::System.Action)v;
        }

        static object get_OnDropTreasureItem_11(ref object o)
        {
            return ((global::TreasureView)o).OnDropTreasureItem;
        }

        /// <summary>
        /// The value must be an Action taking a TreasureRewards; a delegate with another signature
        /// fails the cast.
        /// </summary>
        static void set_OnDropTreasureItem_11(ref object o, object v)
        {
            ((global::TreasureView)o).OnDropTreasureItem = (global::System.Action<global::TreasureRewards>)v;
        }

        static object get_DropTreasureEvent_12(ref object o)
        {
            return ((global::TreasureView)o).DropTreasureEvent;
        }

        static void set_DropTreasureEvent_12(ref object o, object v)
        {
            ((global::TreasureView)o).DropTreasureEvent = (global::System.Action)v;
        }

        static object get_TreasureItemFree_13(ref object o)
        {
            return ((global::TreasureView)o).TreasureItemFree;
        }

        /// <summary>
        /// TreasureItemFree uses the same List&lt;UiSlot&gt; cast as RewardsLittle, so both setters
        /// accept the same kind of value.
        /// </summary>
        static void set_TreasureItemFree_13(ref object o, object v)
        {
            ((global::TreasureView)o).TreasureItemFree = (global::System.Collections.Generic.List<global::UiSlot>)v;
        }


    }
}
