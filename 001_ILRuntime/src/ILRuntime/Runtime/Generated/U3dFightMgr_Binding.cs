/*
 * Connects the ILRuntime interpreter to the native U3dFightMgr class, so interpreted script code
 * can call three of its methods and read or write its fields through fixed handlers instead of
 * reflective invocation on each access. Register has to run against an AppDomain before scripts
 * touch these members. It looks up each member once by reflection and maps it to a static handler
 * in this class. Method handlers take the receiver and arguments off the interpreter's evaluation
 * stack, call the real method, and leave any result in the slot the caller expects. Field handlers
 * receive the target object in a ref parameter and cast it to U3dFightMgr before reading or
 * assigning.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using UnityEngine;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class U3dFightMgr_Binding
    {
        /// <summary>
        /// Each redirection or accessor registered here replaces the interpreter's default path for
        /// that member; members not listed are left to the interpreter's usual handling.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public and non-public, static and instance members are all matched, but DeclaredOnly
            // restricts lookup to members declared on U3dFightMgr itself, so a member inherited
            // from a base class would not be found by these calls.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(U3dFightMgr);
            // GetMethod matches on the exact parameter type list, so only the GetBlank overload
            // taking a single Vector2 is bound here.
            args = new Type[] { typeof(UnityEngine.Vector2) };
            method = type.GetMethod("GetBlank", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBlank_1);
            // An empty type array selects the parameterless overload; the same empty list is
            // rebuilt before each of the next two lookups.
            args = new Type[] {  };
            method = type.GetMethod("GetRandomEmptyBlank", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetRandomEmptyBlank_2);
            args = new Type[] {  };
            method = type.GetMethod("ClearHeros", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearHeros_3);

            // Every field gets a getter and a setter; handler suffixes count fields from 0 and run
            // separately from the method handler suffixes, which start at 1.
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            field = type.GetField("NightColorsScene", flag);
            app.RegisterCLRFieldGetter(field, get_NightColorsScene_1);
            app.RegisterCLRFieldSetter(field, set_NightColorsScene_1);
            field = type.GetField("ObjFightSceneBg", flag);
            app.RegisterCLRFieldGetter(field, get_ObjFightSceneBg_2);
            app.RegisterCLRFieldSetter(field, set_ObjFightSceneBg_2);
            field = type.GetField("ObjScene", flag);
            app.RegisterCLRFieldGetter(field, get_ObjScene_3);
            app.RegisterCLRFieldSetter(field, set_ObjScene_3);
            field = type.GetField("ObjFightSceneTable", flag);
            app.RegisterCLRFieldGetter(field, get_ObjFightSceneTable_4);
            app.RegisterCLRFieldSetter(field, set_ObjFightSceneTable_4);
            field = type.GetField("TutorialStep", flag);
            app.RegisterCLRFieldGetter(field, get_TutorialStep_5);
            app.RegisterCLRFieldSetter(field, set_TutorialStep_5);
            field = type.GetField("UserId", flag);
            app.RegisterCLRFieldGetter(field, get_UserId_6);
            app.RegisterCLRFieldSetter(field, set_UserId_6);
            field = type.GetField("GridBlankMgr", flag);
            app.RegisterCLRFieldGetter(field, get_GridBlankMgr_7);
            app.RegisterCLRFieldSetter(field, set_GridBlankMgr_7);
            field = type.GetField("PlayerHeroHuds", flag);
            app.RegisterCLRFieldGetter(field, get_PlayerHeroHuds_8);
            app.RegisterCLRFieldSetter(field, set_PlayerHeroHuds_8);
            field = type.GetField("EnemyHeroHuds", flag);
            app.RegisterCLRFieldGetter(field, get_EnemyHeroHuds_9);
            app.RegisterCLRFieldSetter(field, set_EnemyHeroHuds_9);
            field = type.GetField("CurActionHero", flag);
            app.RegisterCLRFieldGetter(field, get_CurActionHero_10);
            app.RegisterCLRFieldSetter(field, set_CurActionHero_10);
            field = type.GetField("HeroIsDoing", flag);
            app.RegisterCLRFieldGetter(field, get_HeroIsDoing_11);
            app.RegisterCLRFieldSetter(field, set_HeroIsDoing_11);
            field = type.GetField("Colors", flag);
            app.RegisterCLRFieldGetter(field, get_Colors_12);
            app.RegisterCLRFieldSetter(field, set_Colors_12);
            field = type.GetField("CurIsPlayerPhase", flag);
            app.RegisterCLRFieldGetter(field, get_CurIsPlayerPhase_13);
            app.RegisterCLRFieldSetter(field, set_CurIsPlayerPhase_13);
            field = type.GetField("CurIsNight", flag);
            app.RegisterCLRFieldGetter(field, get_CurIsNight_14);
            app.RegisterCLRFieldSetter(field, set_CurIsNight_14);
            field = type.GetField("TeamAllHeroes", flag);
            app.RegisterCLRFieldGetter(field, get_TeamAllHeroes_15);
            app.RegisterCLRFieldSetter(field, set_TeamAllHeroes_15);
            field = type.GetField("TeamPlayersDeath", flag);
            app.RegisterCLRFieldGetter(field, get_TeamPlayersDeath_16);
            app.RegisterCLRFieldSetter(field, set_TeamPlayersDeath_16);
            field = type.GetField("TeamPlayers", flag);
            app.RegisterCLRFieldGetter(field, get_TeamPlayers_17);
            app.RegisterCLRFieldSetter(field, set_TeamPlayers_17);
            field = type.GetField("TeamEnemysDeath", flag);
            app.RegisterCLRFieldGetter(field, get_TeamEnemysDeath_18);
            app.RegisterCLRFieldSetter(field, set_TeamEnemysDeath_18);
            field = type.GetField("TeamEnemys", flag);
            app.RegisterCLRFieldGetter(field, get_TeamEnemys_19);
            app.RegisterCLRFieldSetter(field, set_TeamEnemys_19);
            field = type.GetField("ObjBossTips", flag);
            app.RegisterCLRFieldGetter(field, get_ObjBossTips_20);
            app.RegisterCLRFieldSetter(field, set_ObjBossTips_20);
            field = type.GetField("OnSelectFightBlank", flag);
            app.RegisterCLRFieldGetter(field, get_OnSelectFightBlank_21);
            app.RegisterCLRFieldSetter(field, set_OnSelectFightBlank_21);
            field = type.GetField("OnSelectUpFightBlank", flag);
            app.RegisterCLRFieldGetter(field, get_OnSelectUpFightBlank_22);
            app.RegisterCLRFieldSetter(field, set_OnSelectUpFightBlank_22);
            field = type.GetField("OnDeSelectFightBlank", flag);
            app.RegisterCLRFieldGetter(field, get_OnDeSelectFightBlank_23);
            app.RegisterCLRFieldSetter(field, set_OnDeSelectFightBlank_23);
            field = type.GetField("OnDoubleClickBlank", flag);
            app.RegisterCLRFieldGetter(field, get_OnDoubleClickBlank_24);
            app.RegisterCLRFieldSetter(field, set_OnDoubleClickBlank_24);
            field = type.GetField("OnDragBlank", flag);
            app.RegisterCLRFieldGetter(field, get_OnDragBlank_25);
            app.RegisterCLRFieldSetter(field, set_OnDragBlank_25);


        }


        /// <summary>
        /// Arguments are pushed in call order with the instance first, so with one argument the
        /// receiver is at esp-2 and pos at esp-1. __ret is the lowest slot the call consumes
        /// (esp-2); the result is written there, so two stack entries are replaced by one.
        /// </summary>
        static StackObject* GetBlank_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Slots are read from the top down: the argument first, then the receiver below it.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the stack entry into an object, CheckCLRTypes converts it to the CLR
            // type, and the cast then unboxes it as a Vector2.
            UnityEngine.Vector2 @pos = (UnityEngine.Vector2)typeof(UnityEngine.Vector2).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed right after it is read, so the result push at __ret starts from a
            // released slot.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // A null or non-U3dFightMgr receiver surfaces here as a cast failure or later as a
            // null reference at the method call.
            U3dFightMgr instance_of_this_method = (U3dFightMgr)typeof(U3dFightMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetBlank(@pos);

            object obj_result_of_this_method = result_of_this_method;
            // When the native code returns an adaptor wrapping a script-defined object, the
            // wrapped ILInstance is pushed instead, so interpreted code keeps working with its own
            // instance and not with the native wrapper.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// With no arguments only the receiver is on the stack, at esp-1, and the result overwrites
        /// that same slot.
        /// </summary>
        static StackObject* GetRandomEmptyBlank_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            U3dFightMgr instance_of_this_method = (U3dFightMgr)typeof(U3dFightMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetRandomEmptyBlank();

            object obj_result_of_this_method = result_of_this_method;
            // The same unwrapping rule as in GetBlank_1 applies to whatever object this method
            // returns.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Only the receiver occupies the stack here, at esp-1.
        /// </summary>
        static StackObject* ClearHeros_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            U3dFightMgr instance_of_this_method = (U3dFightMgr)typeof(U3dFightMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearHeros();

            // No value is pushed because the method returns nothing; handing back __ret, the
            // receiver's former slot, leaves the stack one entry shorter than on entry.
            return __ret;
        }



        /// <summary>
        /// Instance is static, so this getter and its setter ignore o entirely.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return U3dFightMgr.Instance;
        }
        /// <summary>
        /// v must be a U3dFightMgr or null; an object of any other type throws InvalidCastException
        /// at the cast.
        /// </summary>
        static void set_Instance_0(ref object o, object v)
        {
            U3dFightMgr.Instance = (U3dFightMgr)v;
        }
        /// <summary>
        /// From here on every handler casts o to U3dFightMgr, so a null target fails when the
        /// member is accessed and a target of another type fails at the cast.
        /// </summary>
        static object get_NightColorsScene_1(ref object o)
        {
            return ((U3dFightMgr)o).NightColorsScene;
        }
        /// <summary>
        /// Assigning replaces the whole list reference rather than copying colours into the
        /// existing list.
        /// </summary>
        static void set_NightColorsScene_1(ref object o, object v)
        {
            ((U3dFightMgr)o).NightColorsScene = (System.Collections.Generic.List<UnityEngine.Color>)v;
        }
        static object get_ObjFightSceneBg_2(ref object o)
        {
            return ((U3dFightMgr)o).ObjFightSceneBg;
        }
        /// <summary>
        /// The setters for GameObject fields accept null, since a cast of null to a reference type
        /// succeeds.
        /// </summary>
        static void set_ObjFightSceneBg_2(ref object o, object v)
        {
            ((U3dFightMgr)o).ObjFightSceneBg = (UnityEngine.GameObject)v;
        }
        static object get_ObjScene_3(ref object o)
        {
            return ((U3dFightMgr)o).ObjScene;
        }
        static void set_ObjScene_3(ref object o, object v)
        {
            ((U3dFightMgr)o).ObjScene = (UnityEngine.GameObject)v;
        }
        static object get_ObjFightSceneTable_4(ref object o)
        {
            return ((U3dFightMgr)o).ObjFightSceneTable;
        }
        static void set_ObjFightSceneTable_4(ref object o, object v)
        {
            ((U3dFightMgr)o).ObjFightSceneTable = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// Reading an Int32 field into an object return value boxes it.
        /// </summary>
        static object get_TutorialStep_5(ref object o)
        {
            return ((U3dFightMgr)o).TutorialStep;
        }
        /// <summary>
        /// The unboxing cast requires v to be a boxed int exactly; a boxed long or short throws
        /// instead of converting.
        /// </summary>
        static void set_TutorialStep_5(ref object o, object v)
        {
            ((U3dFightMgr)o).TutorialStep = (System.Int32)v;
        }
        static object get_UserId_6(ref object o)
        {
            return ((U3dFightMgr)o).UserId;
        }
        /// <summary>
        /// A null string passes the cast and is stored as null.
        /// </summary>
        static void set_UserId_6(ref object o, object v)
        {
            ((U3dFightMgr)o).UserId = (System.String)v;
        }
        static object get_GridBlankMgr_7(ref object o)
        {
            return ((U3dFightMgr)o).GridBlankMgr;
        }
        static void set_GridBlankMgr_7(ref object o, object v)
        {
            ((U3dFightMgr)o).GridBlankMgr = (GridBlankMgr)v;
        }
        /// <summary>
        /// List getters return the list object itself, so a script that adds or removes items
        /// changes the manager's list directly.
        /// </summary>
        static object get_PlayerHeroHuds_8(ref object o)
        {
            return ((U3dFightMgr)o).PlayerHeroHuds;
        }
        static void set_PlayerHeroHuds_8(ref object o, object v)
        {
            ((U3dFightMgr)o).PlayerHeroHuds = (System.Collections.Generic.List<FightHeroHud>)v;
        }
        static object get_EnemyHeroHuds_9(ref object o)
        {
            return ((U3dFightMgr)o).EnemyHeroHuds;
        }
        static void set_EnemyHeroHuds_9(ref object o, object v)
        {
            ((U3dFightMgr)o).EnemyHeroHuds = (System.Collections.Generic.List<FightHeroHud>)v;
        }
        static object get_CurActionHero_10(ref object o)
        {
            return ((U3dFightMgr)o).CurActionHero;
        }
        static void set_CurActionHero_10(ref object o, object v)
        {
            ((U3dFightMgr)o).CurActionHero = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// The value read and written here is a FightBlank reference, whatever the field's name
        /// suggests.
        /// </summary>
        static object get_HeroIsDoing_11(ref object o)
        {
            return ((U3dFightMgr)o).HeroIsDoing;
        }
        static void set_HeroIsDoing_11(ref object o, object v)
        {
            ((U3dFightMgr)o).HeroIsDoing = (FightBlank)v;
        }
        static object get_Colors_12(ref object o)
        {
            return ((U3dFightMgr)o).Colors;
        }
        static void set_Colors_12(ref object o, object v)
        {
            ((U3dFightMgr)o).Colors = (System.Collections.Generic.List<UnityEngine.Color>)v;
        }
        static object get_CurIsPlayerPhase_13(ref object o)
        {
            return ((U3dFightMgr)o).CurIsPlayerPhase;
        }
        /// <summary>
        /// As with TutorialStep, v has to be a boxed bool; any other boxed type throws at the
        /// unboxing cast.
        /// </summary>
        static void set_CurIsPlayerPhase_13(ref object o, object v)
        {
            ((U3dFightMgr)o).CurIsPlayerPhase = (System.Boolean)v;
        }
        static object get_CurIsNight_14(ref object o)
        {
            return ((U3dFightMgr)o).CurIsNight;
        }
        static void set_CurIsNight_14(ref object o, object v)
        {
            ((U3dFightMgr)o).CurIsNight = (System.Boolean)v;
        }
        /// <summary>
        /// TeamAllHeroes and the four team lists below all share the List&lt;FightHero&gt; type,
        /// and each getter and setter works on its own field only; nothing here keeps them in step
        /// with one another.
        /// </summary>
        static object get_TeamAllHeroes_15(ref object o)
        {
            return ((U3dFightMgr)o).TeamAllHeroes;
        }
        static void set_TeamAllHeroes_15(ref object o, object v)
        {
            ((U3dFightMgr)o).TeamAllHeroes = (System.Collections.Generic.List<FightHero>)v;
        }
        static object get_TeamPlayersDeath_16(ref object o)
        {
            return ((U3dFightMgr)o).TeamPlayersDeath;
        }
        static void set_TeamPlayersDeath_16(ref object o, object v)
        {
            ((U3dFightMgr)o).TeamPlayersDeath = (System.Collections.Generic.List<FightHero>)v;
        }
        static object get_TeamPlayers_17(ref object o)
        {
            return ((U3dFightMgr)o).TeamPlayers;
        }
        static void set_TeamPlayers_17(ref object o, object v)
        {
            ((U3dFightMgr)o).TeamPlayers = (System.Collections.Generic.List<FightHero>)v;
        }
        static object get_TeamEnemysDeath_18(ref object o)
        {
            return ((U3dFightMgr)o).TeamEnemysDeath;
        }
        static void set_TeamEnemysDeath_18(ref object o, object v)
        {
            ((U3dFightMgr)o).TeamEnemysDeath = (System.Collections.Generic.List<FightHero>)v;
        }
        static object get_TeamEnemys_19(ref object o)
        {
            return ((U3dFightMgr)o).TeamEnemys;
        }
        static void set_TeamEnemys_19(ref object o, object v)
        {
            ((U3dFightMgr)o).TeamEnemys = (System.Collections.Generic.List<FightHero>)v;
        }
        static object get_ObjBossTips_20(ref object o)
        {
            return ((U3dFightMgr)o).ObjBossTips;
        }
        static void set_ObjBossTips_20(ref object o, object v)
        {
            ((U3dFightMgr)o).ObjBossTips = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// The callback fields are delegate fields, so the getter returns the current delegate,
        /// possibly null when nothing is assigned.
        /// </summary>
        static object get_OnSelectFightBlank_21(ref object o)
        {
            return ((U3dFightMgr)o).OnSelectFightBlank;
        }
        /// <summary>
        /// v must already be an Action&lt;FightBlank&gt; or null; a delegate of any other type
        /// fails the cast, and assignment replaces any earlier handler rather than combining with
        /// it.
        /// </summary>
        static void set_OnSelectFightBlank_21(ref object o, object v)
        {
            ((U3dFightMgr)o).OnSelectFightBlank = (System.Action<FightBlank>)v;
        }
        /// <summary>
        /// Same getter and setter pattern as OnSelectFightBlank, for a separate delegate field.
        /// </summary>
        static object get_OnSelectUpFightBlank_22(ref object o)
        {
            return ((U3dFightMgr)o).OnSelectUpFightBlank;
        }
        static void set_OnSelectUpFightBlank_22(ref object o, object v)
        {
            ((U3dFightMgr)o).OnSelectUpFightBlank = (System.Action<FightBlank>)v;
        }
        /// <summary>
        /// Same getter and setter pattern as OnSelectFightBlank, for a separate delegate field.
        /// </summary>
        static object get_OnDeSelectFightBlank_23(ref object o)
        {
            return ((U3dFightMgr)o).OnDeSelectFightBlank;
        }
        static void set_OnDeSelectFightBlank_23(ref object o, object v)
        {
            ((U3dFightMgr)o).OnDeSelectFightBlank = (System.Action<FightBlank>)v;
        }
        /// <summary>
        /// Same getter and setter pattern as OnSelectFightBlank, for a separate delegate field.
        /// </summary>
        static object get_OnDoubleClickBlank_24(ref object o)
        {
            return ((U3dFightMgr)o).OnDoubleClickBlank;
        }
        static void set_OnDoubleClickBlank_24(ref object o, object v)
        {
            ((U3dFightMgr)o).OnDoubleClickBlank = (System.Action<FightBlank>)v;
        }
        /// <summary>
        /// Last registered accessor pair; its suffix 25 marks it as the 26th field counted from 0.
        /// </summary>
        static object get_OnDragBlank_25(ref object o)
        {
            return ((U3dFightMgr)o).OnDragBlank;
        }
        /// <summary>
        /// The setter replaces the delegate outright, so an earlier handler is dropped unless the
        /// caller combined delegates before assigning.
        /// </summary>
        static void set_OnDragBlank_25(ref object o, object v)
        {
            ((U3dFightMgr)o).OnDragBlank = (System.Action<FightBlank>)v;
        }


    }
}
