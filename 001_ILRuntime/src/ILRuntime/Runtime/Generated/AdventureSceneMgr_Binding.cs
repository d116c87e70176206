/*
 * Lets the ILRuntime interpreter reach the native AdventureSceneMgr class directly: script code
 * can call its methods and read or write its fields without reflection on each access. Register
 * runs against an AppDomain and looks each member up by reflection. It gives the AppDomain one
 * redirection delegate per method and one getter and setter pair per field. When script code calls
 * one of those methods, the interpreter invokes the matching static redirection, which takes the
 * arguments and the instance off the interpreter's evaluation stack, calls the native method and
 * writes any result back. Field access goes through the small static getters and setters, which
 * receive the target object boxed as object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    partial class AdventureSceneMgr_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirectGoMove_0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirectGetAdventureBlank_1;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirectGetNearBlank_2;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirectGenerateMapData_3;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirectSetMoverPos_4;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirectEscAdvantureGame_5;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirectInitAdvantureGame_6;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirectGetBlank_7;

        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterInstance_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterInstance_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterAdventureMover_1;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterAdventureMover_1;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterLimitFollowDic_2;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterLimitFollowDic_2;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterProCamera2DNumericBoundaries_3;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterProCamera2DNumericBoundaries_3;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterAdventureBlankMonster_4;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterAdventureBlankMonster_4;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterAdventureBlankProp_5;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterAdventureBlankProp_5;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterAdventureBlankBuild_6;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterAdventureBlankBuild_6;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterAdventureBlankNpc_7;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterAdventureBlankNpc_7;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterCamera_8;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterCamera_8;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterIsRun_9;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterIsRun_9;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterOnTapScreen_10;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterOnTapScreen_10;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterOnTapScreenWithBlank_11;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterOnTapScreenWithBlank_11;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterActionOnStartMove_12;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterActionOnStartMove_12;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterActionOnEndMove_13;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterActionOnEndMove_13;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterStartBlank_14;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterStartBlank_14;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getterObjWinTip_15;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setterObjWinTip_15;

        /// <summary>
        /// Pairs each reflected member with a static function from this class, so script access to
        /// a member registered here is routed to that function; methods and fields are registered
        /// independently of each other.
        /// </summary>
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on AdventureSceneMgr itself, so
            // a member inherited from a base class is not found. Public together with both
            // Instance and Static lets this one flag value find the static Instance field as well
            // as the instance members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AdventureSceneMgr);
            // GetMethod matches parameter types exactly, so only a GoMove overload taking a single
            // AdventureBlank is selected; when no exact match exists GetMethod returns null.
            args = new Type[]{typeof(AdventureBlank)};
            method = type.GetMethod("GoMove", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GoMove_0);
            args = new Type[]{typeof(UnityEngine.Vector2)};
            method = type.GetMethod("GetAdventureBlank", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAdventureBlank_1);
            args = new Type[]{typeof(AdventureMapData)};
            method = type.GetMethod("GenerateMapData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GenerateMapData_3);
            // An empty type array selects the parameterless overload, which is how
            // EscAdvantureGame and InitAdvantureGame are found.
            args = new Type[]{};
            method = type.GetMethod("EscAdvantureGame", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, EscAdvantureGame_5);
            args = new Type[]{};
            method = type.GetMethod("InitAdvantureGame", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitAdvantureGame_6);

            // Each field gets both a getter and a setter keyed by the same FieldInfo; GetField
            // returns null when the name matches no public field declared on the type.
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            field = type.GetField("AdventureMover", flag);
            app.RegisterCLRFieldGetter(field, get_AdventureMover_1);
            app.RegisterCLRFieldSetter(field, set_AdventureMover_1);
            field = type.GetField("LimitFollowDic", flag);
            app.RegisterCLRFieldGetter(field, get_LimitFollowDic_2);
            app.RegisterCLRFieldSetter(field, set_LimitFollowDic_2);
            field = type.GetField("ProCamera2DNumericBoundaries", flag);
            app.RegisterCLRFieldGetter(field, get_ProCamera2DNumericBoundaries_3);
            app.RegisterCLRFieldSetter(field, set_ProCamera2DNumericBoundaries_3);
            field = type.GetField("AdventureBlankMonster", flag);
            app.RegisterCLRFieldGetter(field, get_AdventureBlankMonster_4);
            app.RegisterCLRFieldSetter(field, set_AdventureBlankMonster_4);
            field = type.GetField("AdventureBlankProp", flag);
            app.RegisterCLRFieldGetter(field, get_AdventureBlankProp_5);
            app.RegisterCLRFieldSetter(field, set_AdventureBlankProp_5);
            field = type.GetField("AdventureBlankBuild", flag);
            app.RegisterCLRFieldGetter(field, get_AdventureBlankBuild_6);
            app.RegisterCLRFieldSetter(field, set_AdventureBlankBuild_6);
            field = type.GetField("AdventureBlankNpc", flag);
            app.RegisterCLRFieldGetter(field, get_AdventureBlankNpc_7);
            app.RegisterCLRFieldSetter(field, set_AdventureBlankNpc_7);
            field = type.GetField("Camera", flag);
            app.RegisterCLRFieldGetter(field, get_Camera_8);
            app.RegisterCLRFieldSetter(field, set_Camera_8);
            field = type.GetField("IsRun", flag);
            app.RegisterCLRFieldGetter(field, get_IsRun_9);
            app.RegisterCLRFieldSetter(field, set_IsRun_9);
            field = type.GetField("OnTapScreen", flag);
            app.RegisterCLRFieldGetter(field, get_OnTapScreen_10);
            app.RegisterCLRFieldSetter(field, set_OnTapScreen_10);
            field = type.GetField("OnTapScreenWithBlank", flag);
            app.RegisterCLRFieldGetter(field, get_OnTapScreenWithBlank_11);
            app.RegisterCLRFieldSetter(field, set_OnTapScreenWithBlank_11);
            field = type.GetField("ActionOnStartMove", flag);
            app.RegisterCLRFieldGetter(field, get_ActionOnStartMove_12);
            app.RegisterCLRFieldSetter(field, set_ActionOnStartMove_12);
            field = type.GetField("ActionOnEndMove", flag);
            app.RegisterCLRFieldGetter(field, get_ActionOnEndMove_13);
            app.RegisterCLRFieldSetter(field, set_ActionOnEndMove_13);
            field = type.GetField("StartBlank", flag);
            app.RegisterCLRFieldGetter(field, get_StartBlank_14);
            app.RegisterCLRFieldSetter(field, set_StartBlank_14);
            field = type.GetField("ObjWinTip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjWinTip_15);
            app.RegisterCLRFieldSetter(field, set_ObjWinTip_15);

        }


        /// <summary>
        /// Redirection for the instance method GoMove(AdventureBlank). The interpreter pushed the
        /// instance first and the argument after it, so the top slot, __esp minus 1, holds
        /// nearBlank and the slot below it holds the instance.
        /// </summary>
        static unsafe StackObject* GoMove_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is the lowest slot this call used: one argument plus the instance is two
            // slots, so __esp minus 2. Returning it pops both and pushes nothing, which matches
            // GoMove's void return.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the stack slot into a managed object, using __mStack for values held
            // by reference. CheckCLRTypes adjusts that value to the declared CLR type before the
            // cast.
            AdventureBlank nearBlank = (AdventureBlank)typeof(AdventureBlank).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot once the value has been read out, so the interpreter's stack
            // no longer holds it.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // A receiver that is not an AdventureSceneMgr makes this cast throw
            // InvalidCastException; a null receiver makes the call below throw
            // NullReferenceException.
            AdventureSceneMgr instance_of_this_method = (AdventureSceneMgr)typeof(AdventureSceneMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

 
            // Both slots are already freed here, so an exception from the native call reaches the
            // interpreter after the arguments have been released.
            instance_of_this_method.GoMove(nearBlank);

            return __ret;
        }

        /// <summary>
        /// Redirection for GetAdventureBlank(Vector2), which returns a value. The stack layout is
        /// the same as in GoMove_0: the Vector2 is on top and the instance is below it.
        /// </summary>
        static unsafe StackObject* GetAdventureBlank_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result is written into __ret, the slot the instance occupied. The call pops two
            // slots and pushes one, so the stack ends one slot shorter than before.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject yields the Vector2 boxed, and the cast unboxes it back into a local value.
            UnityEngine.Vector2 gpos = (UnityEngine.Vector2)typeof(UnityEngine.Vector2).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AdventureSceneMgr instance_of_this_method = (AdventureSceneMgr)typeof(AdventureSceneMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetAdventureBlank(gpos);
            object obj_result_of_this_method = result_of_this_method;
            // When the native result is an adaptor wrapping an interpreted object, the wrapped
            // ILInstance is pushed instead, so script code gets back its own object rather than
            // the CLR-side adaptor.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            // PushObject stores the result at __ret and returns the new stack top above it; a null
            // result is pushed as well.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirection for GenerateMapData(AdventureMapData), with the same two-slot layout and
        /// void return as GoMove_0, so __ret is again __esp minus 2.
        /// </summary>
        static unsafe StackObject* GenerateMapData_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The map data is taken from the top slot before the instance, in reverse of the order
            // in which they were pushed.
            AdventureMapData mapdata = (AdventureMapData)typeof(AdventureMapData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AdventureSceneMgr instance_of_this_method = (AdventureSceneMgr)typeof(AdventureSceneMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.GenerateMapData(mapdata);

            return __ret;
        }

        /// <summary>
        /// Redirection for the parameterless EscAdvantureGame. Only the instance is on the stack,
        /// so both __ret and the instance slot are __esp minus 1, and returning __ret pops that
        /// single slot.
        /// </summary>
        static unsafe StackObject* EscAdvantureGame_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AdventureSceneMgr instance_of_this_method = (AdventureSceneMgr)typeof(AdventureSceneMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

 
            instance_of_this_method.EscAdvantureGame();

            return __ret;
        }

        /// <summary>
        /// Uses the same one-slot pattern as EscAdvantureGame_5, applied to InitAdvantureGame: the
        /// instance is read from __esp minus 1, freed, and the void call leaves nothing pushed.
        /// </summary>
        static unsafe StackObject* InitAdvantureGame_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AdventureSceneMgr instance_of_this_method = (AdventureSceneMgr)typeof(AdventureSceneMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

 
            instance_of_this_method.InitAdvantureGame();

            return __ret;
        }



        /// <summary>
        /// Instance is static, so the getter and the setter ignore o.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return AdventureSceneMgr.Instance;
        }
        /// <summary>
        /// Null is accepted and clears the static reference; any value that is not an
        /// AdventureSceneMgr throws InvalidCastException.
        /// </summary>
        static void set_Instance_0(ref object o, object v)
        {
            AdventureSceneMgr.Instance = (AdventureSceneMgr)v;
        }
        /// <summary>
        /// Instance-field accessors cast o to AdventureSceneMgr. A null o throws
        /// NullReferenceException when the field is read, and an o of another type throws
        /// InvalidCastException.
        /// </summary>
        static object get_AdventureMover_1(ref object o)
        {
            return ((AdventureSceneMgr)o).AdventureMover;
        }
        /// <summary>
        /// Replaces the mover reference on that instance; null is accepted.
        /// </summary>
        static void set_AdventureMover_1(ref object o, object v)
        {
            ((AdventureSceneMgr)o).AdventureMover = (AdventureMover)v;
        }
        /// <summary>
        /// The float comes back boxed as object.
        /// </summary>
        static object get_LimitFollowDic_2(ref object o)
        {
            return ((AdventureSceneMgr)o).LimitFollowDic;
        }
        /// <summary>
        /// (float)v is an unbox, so v must be a boxed float. A boxed double such as 1.0 or a boxed
        /// int such as 1 throws InvalidCastException, and a null v throws NullReferenceException.
        /// </summary>
        static void set_LimitFollowDic_2(ref object o, object v)
        {
            ((AdventureSceneMgr)o).LimitFollowDic = (float)v;
        }
        static object get_ProCamera2DNumericBoundaries_3(ref object o)
        {
            return ((AdventureSceneMgr)o).ProCamera2DNumericBoundaries;
        }
        /// <summary>
        /// Stores the boundaries component reference or null; a value of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_ProCamera2DNumericBoundaries_3(ref object o, object v)
        {
            ((AdventureSceneMgr)o).ProCamera2DNumericBoundaries = (Com.LuisPedroFonseca.ProCamera2D.ProCamera2DNumericBoundaries)v;
        }
        static object get_AdventureBlankMonster_4(ref object o)
        {
            return ((AdventureSceneMgr)o).AdventureBlankMonster;
        }
        /// <summary>
        /// Replaces the list reference itself instead of changing its contents, and null is
        /// accepted. The setters for the Prop, Build and Npc lists below work the same way.
        /// </summary>
        static void set_AdventureBlankMonster_4(ref object o, object v)
        {
            ((AdventureSceneMgr)o).AdventureBlankMonster = (System.Collections.Generic.List<AdventureBlankInfo>)v;
        }
        static object get_AdventureBlankProp_5(ref object o)
        {
            return ((AdventureSceneMgr)o).AdventureBlankProp;
        }
        /// <summary>
        /// Any List&lt;AdventureBlankInfo&gt; or null passes the cast; a list of another element
        /// type throws InvalidCastException.
        /// </summary>
        static void set_AdventureBlankProp_5(ref object o, object v)
        {
            ((AdventureSceneMgr)o).AdventureBlankProp = (System.Collections.Generic.List<AdventureBlankInfo>)v;
        }
        static object get_AdventureBlankBuild_6(ref object o)
        {
            return ((AdventureSceneMgr)o).AdventureBlankBuild;
        }
        static void set_AdventureBlankBuild_6(ref object o, object v)
        {
            ((AdventureSceneMgr)o).AdventureBlankBuild = (System.Collections.Generic.List<AdventureBlankInfo>)v;
        }
        static object get_AdventureBlankNpc_7(ref object o)
        {
            return ((AdventureSceneMgr)o).AdventureBlankNpc;
        }
        static void set_AdventureBlankNpc_7(ref object o, object v)
        {
            ((AdventureSceneMgr)o).AdventureBlankNpc = (System.Collections.Generic.List<AdventureBlankInfo>)v;
        }
        static object get_Camera_8(ref object o)
        {
            return ((AdventureSceneMgr)o).Camera;
        }
        /// <summary>
        /// Stores a UnityEngine.Camera reference or null; any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_Camera_8(ref object o, object v)
        {
            ((AdventureSceneMgr)o).Camera = (UnityEngine.Camera)v;
        }
        /// <summary>
        /// Returns IsRun boxed as a bool.
        /// </summary>
        static object get_IsRun_9(ref object o)
        {
            return ((AdventureSceneMgr)o).IsRun;
        }
        /// <summary>
        /// Follows the same unboxing rule as LimitFollowDic: v must be a boxed bool, and null
        /// throws NullReferenceException.
        /// </summary>
        static void set_IsRun_9(ref object o, object v)
        {
            ((AdventureSceneMgr)o).IsRun = (System.Boolean)v;
        }
        static object get_OnTapScreen_10(ref object o)
        {
            return ((AdventureSceneMgr)o).OnTapScreen;
        }
        /// <summary>
        /// Assignment replaces the whole delegate, so handlers previously combined into OnTapScreen
        /// are dropped, and null clears it.
        /// </summary>
        static void set_OnTapScreen_10(ref object o, object v)
        {
            ((AdventureSceneMgr)o).OnTapScreen = (System.Action<Lean.Touch.LeanFinger>)v;
        }
        static object get_OnTapScreenWithBlank_11(ref object o)
        {
            return ((AdventureSceneMgr)o).OnTapScreenWithBlank;
        }
        /// <summary>
        /// v must already be an Action taking an AdventureBlank and then a LeanFinger; a delegate
        /// of any other type throws InvalidCastException.
        /// </summary>
        static void set_OnTapScreenWithBlank_11(ref object o, object v)
        {
            ((AdventureSceneMgr)o).OnTapScreenWithBlank = (System.Action<AdventureBlank,Lean.Touch.LeanFinger>)v;
        }
        static object get_ActionOnStartMove_12(ref object o)
        {
            return ((AdventureSceneMgr)o).ActionOnStartMove;
        }
        /// <summary>
        /// Replaces ActionOnStartMove outright, dropping any handlers that were combined into it
        /// before.
        /// </summary>
        static void set_ActionOnStartMove_12(ref object o, object v)
        {
            ((AdventureSceneMgr)o).ActionOnStartMove = (System.Action<AdventureMover>)v;
        }
        static object get_ActionOnEndMove_13(ref object o)
        {
            return ((AdventureSceneMgr)o).ActionOnEndMove;
        }
        /// <summary>
        /// Behaves like the start-move setter, but for ActionOnEndMove; null removes every handler.
        /// </summary>
        static void set_ActionOnEndMove_13(ref object o, object v)
        {
            ((AdventureSceneMgr)o).ActionOnEndMove = (System.Action<AdventureMover>)v;
        }
        static object get_StartBlank_14(ref object o)
        {
            return ((AdventureSceneMgr)o).StartBlank;
        }
        /// <summary>
        /// Stores an AdventureBlank reference or null; other types throw InvalidCastException.
        /// </summary>
        static void set_StartBlank_14(ref object o, object v)
        {
            ((AdventureSceneMgr)o).StartBlank = (AdventureBlank)v;
        }
        static object get_ObjWinTip_15(ref object o)
        {
            return ((AdventureSceneMgr)o).ObjWinTip;
        }
        /// <summary>
        /// Stores a GameObject reference or null; other types throw InvalidCastException.
        /// </summary>
        static void set_ObjWinTip_15(ref object o, object v)
        {
            ((AdventureSceneMgr)o).ObjWinTip = (UnityEngine.GameObject)v;
        }
    }
}
