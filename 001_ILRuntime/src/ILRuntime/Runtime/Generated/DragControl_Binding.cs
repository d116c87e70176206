/*
 * Connects interpreted script code to members of the DragControl class compiled into the host
 * assembly. Register uses reflection to look up four instance methods, each by its exact parameter
 * list, and eight fields. It hands each one to the app domain with a static wrapper, so that calls
 * and field access from interpreted code run these wrappers instead of generic reflection. Each
 * method wrapper reads its arguments from the interpreter's stack, top first, and converts them to
 * CLR types. It then frees those slots, calls the real method on the instance found beneath them,
 * and returns the stack pointer lowered to where that instance sat.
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
    unsafe partial class DragControl_Binding
    {
        /// <summary>
        /// Each lookup pairs a reflected member with one of the wrappers below, so the domain can
        /// route interpreted calls and field reads and writes to them.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members that DragControl itself declares, so
            // inherited members are not found. Instance, Static, Public and NonPublic together let
            // static and private members match as well.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::DragControl);
            // Each args array is the exact parameter list, so GetMethod picks the SetHostPos
            // overload that takes a single Vector3 and no other.
            args = new Type[]{typeof(UnityEngine.Vector3)};
            method = type.GetMethod("SetHostPos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetHostPos_1);
            // An empty array selects the parameterless ClearPath overload.
            args = new Type[]{};
            method = type.GetMethod("ClearPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearPath_2);
            args = new Type[]{typeof(Assets.zScripts.DragSignalState)};
            method = type.GetMethod("SetState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetState_3);
            // Init's signature is (FightBlank, FightHero), and Init_6 depends on that order when
            // it reads the arguments from the stack.
            args = new Type[]{typeof(FightBlank), typeof(FightHero)};
            method = type.GetMethod("Init", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Init_6);

            // Each field gets a getter and a setter wrapper, both keyed by the same FieldInfo.
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            field = type.GetField("IsRun", flag);
            app.RegisterCLRFieldGetter(field, get_IsRun_1);
            app.RegisterCLRFieldSetter(field, set_IsRun_1);
            field = type.GetField("DragTarget", flag);
            app.RegisterCLRFieldGetter(field, get_DragTarget_2);
            app.RegisterCLRFieldSetter(field, set_DragTarget_2);
            field = type.GetField("ImageSignal", flag);
            app.RegisterCLRFieldGetter(field, get_ImageSignal_3);
            app.RegisterCLRFieldSetter(field, set_ImageSignal_3);
            field = type.GetField("PathBlanks", flag);
            app.RegisterCLRFieldGetter(field, get_PathBlanks_4);
            app.RegisterCLRFieldSetter(field, set_PathBlanks_4);
            field = type.GetField("CurBlank", flag);
            app.RegisterCLRFieldGetter(field, get_CurBlank_5);
            app.RegisterCLRFieldSetter(field, set_CurBlank_5);
            field = type.GetField("TipSelect", flag);
            app.RegisterCLRFieldGetter(field, get_TipSelect_6);
            app.RegisterCLRFieldSetter(field, set_TipSelect_6);
            field = type.GetField("ActionMoveToBlank", flag);
            app.RegisterCLRFieldGetter(field, get_ActionMoveToBlank_7);
            app.RegisterCLRFieldSetter(field, set_ActionMoveToBlank_7);

        }

        /// <summary>
        /// Two slots belong to this call: the DragControl at esp-2 and the Vector3 on top at esp-1.
        /// For example, if esp is S, pos is read from S-1 and the instance from S-2.
        /// </summary>
        static StackObject* SetHostPos_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // SetHostPos returns void, so the result pointer is the lowest slot consumed;
            // returning it pops both values and leaves nothing pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the value read from the stack into the Vector3 the CLR method
            // expects. The slot is freed right after, because the value is now held locally.
            UnityEngine.Vector3 @pos = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The receiver lies below the arguments because it was pushed first.
            global::DragControl instance_of_this_method = (global::DragControl)typeof(global::DragControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call happens only after every slot has been read and freed; a null instance
            // makes this call throw NullReferenceException.
            instance_of_this_method.SetHostPos(@pos);

            return __ret;
        }

        /// <summary>
        /// Only the receiver is on the stack, so one slot is read, and that same slot becomes the
        /// return position.
        /// </summary>
        static StackObject* ClearPath_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::DragControl instance_of_this_method = (global::DragControl)typeof(global::DragControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearPath();

            return __ret;
        }

        /// <summary>
        /// Uses the same two-slot layout as SetHostPos_1, with the DragSignalState value on top and
        /// the receiver below it.
        /// </summary>
        static StackObject* SetState_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Assets.zScripts.DragSignalState @state = (Assets.zScripts.DragSignalState)typeof(Assets.zScripts.DragSignalState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::DragControl instance_of_this_method = (global::DragControl)typeof(global::DragControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetState(@state);

            return __ret;
        }

        /// <summary>
        /// Three slots are used: the instance at esp-3, blank at esp-2 and hero at esp-1. Arguments
        /// are read top-down, so hero, the last parameter, is taken first.
        /// </summary>
        static StackObject* Init_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Returning esp-3 pops the receiver and both arguments for this void call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::FightHero @hero = (global::FightHero)typeof(global::FightHero).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::FightBlank @blank = (global::FightBlank)typeof(global::FightBlank).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::DragControl instance_of_this_method = (global::DragControl)typeof(global::DragControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declared order even though they were read in reverse.
            instance_of_this_method.Init(@blank, @hero);

            return __ret;
        }

        /// <summary>
        /// Instance is static, so the boxed object o is ignored and may be null.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return global::DragControl.Instance;
        }
        /// <summary>
        /// Assigns the static field directly; a null v clears it, and a value of another type
        /// throws InvalidCastException.
        /// </summary>
        static void set_Instance_0(ref object o, object v)
        {
            global::DragControl.Instance = (global::DragControl)v;
        }
        /// <summary>
        /// o must be the DragControl whose field is read, otherwise the cast throws.
        /// </summary>
        static object get_IsRun_1(ref object o)
        {
            return ((global::DragControl)o).IsRun;
        }
        /// <summary>
        /// Unboxing to Boolean means v must be a boxed bool; a null v throws
        /// NullReferenceException.
        /// </summary>
        static void set_IsRun_1(ref object o, object v)
        {
            ((global::DragControl)o).IsRun = (System.Boolean)v;
        }
        static object get_DragTarget_2(ref object o)
        {
            return ((global::DragControl)o).DragTarget;
        }
        /// <summary>
        /// This and the remaining setters cast v to the field's declared type, so a null v stores
        /// null and a mismatched object throws InvalidCastException.
        /// </summary>
        static void set_DragTarget_2(ref object o, object v)
        {
            ((global::DragControl)o).DragTarget = (UnityEngine.Transform)v;
        }
        static object get_ImageSignal_3(ref object o)
        {
            return ((global::DragControl)o).ImageSignal;
        }
        static void set_ImageSignal_3(ref object o, object v)
        {
            ((global::DragControl)o).ImageSignal = (UnityEngine.SpriteRenderer)v;
        }
        /// <summary>
        /// Returns the list object itself, so interpreted code that changes it changes the list
        /// held by the DragControl.
        /// </summary>
        static object get_PathBlanks_4(ref object o)
        {
            return ((global::DragControl)o).PathBlanks;
        }
        static void set_PathBlanks_4(ref object o, object v)
        {
            ((global::DragControl)o).PathBlanks = (System.Collections.Generic.List<FightBlank>)v;
        }
        static object get_CurBlank_5(ref object o)
        {
            return ((global::DragControl)o).CurBlank;
        }
        static void set_CurBlank_5(ref object o, object v)
        {
            ((global::DragControl)o).CurBlank = (FightBlank)v;
        }
        static object get_TipSelect_6(ref object o)
        {
            return ((global::DragControl)o).TipSelect;
        }
        static void set_TipSelect_6(ref object o, object v)
        {
            ((global::DragControl)o).TipSelect = (UnityEngine.Transform)v;
        }
        static object get_ActionMoveToBlank_7(ref object o)
        {
            return ((global::DragControl)o).ActionMoveToBlank;
        }
        /// <summary>
        /// The delegate is stored as given; interpreted code can later read it back or replace it
        /// with any Action&lt;FightBlank&gt;.
        /// </summary>
        static void set_ActionMoveToBlank_7(ref object o, object v)
        {
            ((global::DragControl)o).ActionMoveToBlank = (System.Action<FightBlank>)v;
        }
    }
}
