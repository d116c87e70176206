/*
 * Exposes the host AdventureMonster type to the ILRuntime interpreter, so script code can call its
 * Clear method and read or write its eight fields through direct delegates. Register has to run
 * against the AppDomain before scripts touch these members; it looks each member up once by name
 * and hands the interpreter a delegate for it. The Clear wrapper reads the target object off the
 * interpreter stack, frees that slot and calls the real method. Each field gets a getter and
 * setter that cast the boxed owner and value to their declared types.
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
    unsafe class AdventureMonster_Binding
    {
        /// <summary>
        /// The flags limit lookup to members declared on AdventureMonster itself, so an inherited
        /// member under one of these names is not found here; the empty args array selects the
        /// parameterless Clear.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AdventureMonster);
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);

            field = type.GetField("SkeletonAnimation", flag);
            app.RegisterCLRFieldGetter(field, get_SkeletonAnimation_0);
            app.RegisterCLRFieldSetter(field, set_SkeletonAnimation_0);
            field = type.GetField("ObjAttackTip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjAttackTip_1);
            app.RegisterCLRFieldSetter(field, set_ObjAttackTip_1);
            field = type.GetField("FighterAni", flag);
            app.RegisterCLRFieldGetter(field, get_FighterAni_2);
            app.RegisterCLRFieldSetter(field, set_FighterAni_2);
            field = type.GetField("SpriteRenderer", flag);
            app.RegisterCLRFieldGetter(field, get_SpriteRenderer_3);
            app.RegisterCLRFieldSetter(field, set_SpriteRenderer_3);
            field = type.GetField("ColorNeutral", flag);
            app.RegisterCLRFieldGetter(field, get_ColorNeutral_4);
            app.RegisterCLRFieldSetter(field, set_ColorNeutral_4);
            field = type.GetField("ColorTreasure", flag);
            app.RegisterCLRFieldGetter(field, get_ColorTreasure_5);
            app.RegisterCLRFieldSetter(field, set_ColorTreasure_5);
            field = type.GetField("ColorEnemy", flag);
            app.RegisterCLRFieldGetter(field, get_ColorEnemy_6);
            app.RegisterCLRFieldSetter(field, set_ColorEnemy_6);
            field = type.GetField("ColorBoss", flag);
            app.RegisterCLRFieldGetter(field, get_ColorBoss_7);
            app.RegisterCLRFieldSetter(field, set_ColorBoss_7);
        }


        /// <summary>
        /// Clear takes no arguments, so the only slot used is the instance at __esp - 1. ret points
        /// at that same slot, and returning it without pushing anything leaves the stack one entry
        /// lower, as a void call needs.
        /// </summary>
        static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ret = __esp - 1;
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the raw stack value into the host type before the cast, so a
            // value of another type throws here, before Clear runs.
            AdventureMonster instance_of_this_method = (AdventureMonster)typeof(AdventureMonster).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return ret;
        }


        /// <summary>
        /// The owner arrives boxed in o and the field value leaves boxed; for value-type fields
        /// such as the Color32 ones, that box is a copy, so changing it does not touch the stored
        /// field.
        /// </summary>
        static object get_SkeletonAnimation_0(ref object o)
        {
            return ((AdventureMonster)o).SkeletonAnimation;
        }

        /// <summary>
        /// Setters for Unity and Spine component fields take a reference, so null clears the field,
        /// while an object of any other type makes the cast throw.
        /// </summary>
        static void set_SkeletonAnimation_0(ref object o, object v)
        {
            ((AdventureMonster)o).SkeletonAnimation = (Spine.Unity.SkeletonAnimation)v;
        }

        static object get_ObjAttackTip_1(ref object o)
        {
            return ((AdventureMonster)o).ObjAttackTip;
        }

        static void set_ObjAttackTip_1(ref object o, object v)
        {
            ((AdventureMonster)o).ObjAttackTip = (UnityEngine.GameObject)v;
        }

        static object get_FighterAni_2(ref object o)
        {
            return ((AdventureMonster)o).FighterAni;
        }

        static void set_FighterAni_2(ref object o, object v)
        {
            ((AdventureMonster)o).FighterAni = (FighterAni)v;
        }

        static object get_SpriteRenderer_3(ref object o)
        {
            return ((AdventureMonster)o).SpriteRenderer;
        }

        static void set_SpriteRenderer_3(ref object o, object v)
        {
            ((AdventureMonster)o).SpriteRenderer = (UnityEngine.SpriteRenderer)v;
        }

        static object get_ColorNeutral_4(ref object o)
        {
            return ((AdventureMonster)o).ColorNeutral;
        }

        /// <summary>
        /// The setter unboxes v, so it has to be a boxed Color32 exactly; null or a value of
        /// another type throws instead of assigning, and the same holds for the other three colour
        /// setters.
        /// </summary>
        static void set_ColorNeutral_4(ref object o, object v)
        {
            ((AdventureMonster)o).ColorNeutral = (UnityEngine.Color32)v;
        }

        static object get_ColorTreasure_5(ref object o)
        {
            return ((AdventureMonster)o).ColorTreasure;
        }

        static void set_ColorTreasure_5(ref object o, object v)
        {
            ((AdventureMonster)o).ColorTreasure = (UnityEngine.Color32)v;
        }

        static object get_ColorEnemy_6(ref object o)
        {
            return ((AdventureMonster)o).ColorEnemy;
        }

        static void set_ColorEnemy_6(ref object o, object v)
        {
            ((AdventureMonster)o).ColorEnemy = (UnityEngine.Color32)v;
        }

        static object get_ColorBoss_7(ref object o)
        {
            return ((AdventureMonster)o).ColorBoss;
        }

        static void set_ColorBoss_7(ref object o, object v)
        {
            ((AdventureMonster)o).ColorBoss = (UnityEngine.Color32)v;
        }

    }
}
