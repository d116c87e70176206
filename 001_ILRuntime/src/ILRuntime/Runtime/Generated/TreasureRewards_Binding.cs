/*
 * Lets interpreted ILRuntime code call the CLR type TreasureRewards without going through
 * reflection on each access. Register finds the parameterless Clear method and ten public fields
 * by reflection once, then hands the AppDomain a redirection delegate for Clear and a
 * getter/setter pair for each field. Clear_0 works directly on the interpreter's evaluation stack:
 * it reads the receiver, frees its slot and calls Clear. The field accessors only cast the boxed
 * target and value and do not touch the stack.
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
    unsafe class TreasureRewards_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on TreasureRewards itself, so a
            // member inherited from a base class would not be found by these calls.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::TreasureRewards);

            // An empty argument array makes GetMethod pick the Clear overload that takes no
            // parameters.
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);

            // Each field is looked up once and its getter and setter are registered together; the
            // numeric suffix of each accessor follows this registration order.
            field = type.GetField("CanvasGroupInfo", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupInfo_0);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupInfo_0);
            field = type.GetField("Particle", flag);
            app.RegisterCLRFieldGetter(field, get_Particle_1);
            app.RegisterCLRFieldSetter(field, set_Particle_1);
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_2);
            app.RegisterCLRFieldSetter(field, set_Icon_2);
            field = type.GetField("ImageBottom", flag);
            app.RegisterCLRFieldGetter(field, get_ImageBottom_3);
            app.RegisterCLRFieldSetter(field, set_ImageBottom_3);
            field = type.GetField("CanvasGroupSsr", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupSsr_4);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupSsr_4);
            field = type.GetField("CanvasGroupEr", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupEr_5);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupEr_5);
            field = type.GetField("CanvasGroupBr", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupBr_6);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupBr_6);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_7);
            app.RegisterCLRFieldSetter(field, set_DesName_7);
            field = type.GetField("HeroItem", flag);
            app.RegisterCLRFieldGetter(field, get_HeroItem_8);
            app.RegisterCLRFieldSetter(field, set_HeroItem_8);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_9);
            app.RegisterCLRFieldSetter(field, set_DesCount_9);
        }


        /// <summary>
        /// The only stack argument is the receiver, sitting just below __esp, because Clear takes
        /// no parameters.
        /// </summary>
        static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Clear returns void, so the returned pointer is the receiver's own slot; the stack
            // shrinks by one and nothing is pushed in its place.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot's object, using __mStack for managed references, and
            // CheckCLRTypes turns it into its CLR form before the cast, which throws
            // InvalidCastException if the object is not a TreasureRewards.
            global::TreasureRewards instance_of_this_method = (global::TreasureRewards)typeof(global::TreasureRewards).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot can be freed before the call because the receiver is already held in a
            // local.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }


        /// <summary>
        /// The object arrives by ref but is only read; every field here is a reference type, so
        /// nothing is boxed on return.
        /// </summary>
        static object get_CanvasGroupInfo_0(ref object o)
        {
            return ((global::TreasureRewards)o).CanvasGroupInfo;
        }

        /// <summary>
        /// The cast lets a null value through and throws InvalidCastException for an object of
        /// another type; the same holds for every setter below.
        /// </summary>
        static void set_CanvasGroupInfo_0(ref object o, object v)
        {
            ((global::TreasureRewards)o).CanvasGroupInfo = (UnityEngine.CanvasGroup)v;
        }

        static object get_Particle_1(ref object o)
        {
            return ((global::TreasureRewards)o).Particle;
        }

        static void set_Particle_1(ref object o, object v)
        {
            ((global::TreasureRewards)o).Particle = (UnityEngine.ParticleSystem)v;
        }

        static object get_Icon_2(ref object o)
        {
            return ((global::TreasureRewards)o).Icon;
        }

        static void set_Icon_2(ref object o, object v)
        {
            ((global::TreasureRewards)o).Icon = (UnityEngine.UI.Image)v;
        }

        static object get_ImageBottom_3(ref object o)
        {
            return ((global::TreasureRewards)o).ImageBottom;
        }

        static void set_ImageBottom_3(ref object o, object v)
        {
            ((global::TreasureRewards)o).ImageBottom = (UnityEngine.UI.Image)v;
        }

        static object get_CanvasGroupSsr_4(ref object o)
        {
            return ((global::TreasureRewards)o).CanvasGroupSsr;
        }

        static void set_CanvasGroupSsr_4(ref object o, object v)
        {
            ((global::TreasureRewards)o).CanvasGroupSsr = (UnityEngine.CanvasGroup)v;
        }

        static object get_CanvasGroupEr_5(ref object o)
        {
            return ((global::TreasureRewards)o).CanvasGroupEr;
        }

        static void set_CanvasGroupEr_5(ref object o, object v)
        {
            ((global::TreasureRewards)o).CanvasGroupEr = (UnityEngine.CanvasGroup)v;
        }

        static object get_CanvasGroupBr_6(ref object o)
        {
            return ((global::TreasureRewards)o).CanvasGroupBr;
        }

        static void set_CanvasGroupBr_6(ref object o, object v)
        {
            ((global::TreasureRewards)o).CanvasGroupBr = (UnityEngine.CanvasGroup)v;
        }

        static object get_DesName_7(ref object o)
        {
            return ((global::TreasureRewards)o).DesName;
        }

        static void set_DesName_7(ref object o, object v)
        {
            ((global::TreasureRewards)o).DesName = (UnityEngine.UI.Text)v;
        }

        static object get_HeroItem_8(ref object o)
        {
            return ((global::TreasureRewards)o).HeroItem;
        }

        /// <summary>
        /// HeroItem is typed as the game's own UiSlot rather than a UnityEngine component, so the
        /// value must be a UiSlot or null.
        /// </summary>
        static void set_HeroItem_8(ref object o, object v)
        {
            ((global::TreasureRewards)o).HeroItem = (global::UiSlot)v;
        }

        static object get_DesCount_9(ref object o)
        {
            return ((global::TreasureRewards)o).DesCount;
        }

        static void set_DesCount_9(ref object o, object v)
        {
            ((global::TreasureRewards)o).DesCount = (UnityEngine.UI.Text)v;
        }
    }
}
