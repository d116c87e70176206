/*
 * Exposes the FightHeroHud component to the ILRuntime interpreter so that interpreted code can
 * call its Clear method and read and write its seven fields through direct delegates. Register
 * must run against the AppDomain before any interpreted code touches these members. It resolves
 * each member by reflection and pairs it with a static stub below. The Clear stub takes the target
 * instance off the interpreter stack and invokes the real method. The field stubs cast the boxed
 * instance and value to the concrete types.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class FightHeroHud_Binding
    {
        /// <summary>
        /// Binds each member by name, so a renamed or removed member leaves reflection returning
        /// null for that lookup.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on FightHeroHud itself, so members
            // it inherits from a base class are not found here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(FightHeroHud);

            // An empty argument array selects the parameterless overload of Clear.
            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);

            // For each field, the getter and setter are registered on the same FieldInfo, so
            // interpreted reads and writes of that field go to the matching stub pair.
            field = type.GetField("BuffImages", flag);
            app.RegisterCLRFieldGetter(field, get_BuffImages_0);
            app.RegisterCLRFieldSetter(field, set_BuffImages_0);
            field = type.GetField("CanvasGroup", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroup_1);
            app.RegisterCLRFieldSetter(field, set_CanvasGroup_1);
            field = type.GetField("FollowTarget", flag);
            app.RegisterCLRFieldGetter(field, get_FollowTarget_2);
            app.RegisterCLRFieldSetter(field, set_FollowTarget_2);
            field = type.GetField("SliderHp", flag);
            app.RegisterCLRFieldGetter(field, get_SliderHp_3);
            app.RegisterCLRFieldSetter(field, set_SliderHp_3);
            field = type.GetField("DesHp", flag);
            app.RegisterCLRFieldGetter(field, get_DesHp_4);
            app.RegisterCLRFieldSetter(field, set_DesHp_4);
            field = type.GetField("DesDamage", flag);
            app.RegisterCLRFieldGetter(field, get_DesDamage_5);
            app.RegisterCLRFieldSetter(field, set_DesDamage_5);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_6);
            app.RegisterCLRFieldSetter(field, set_DesCount_6);

        }


        /// <summary>
        /// Redirection stub for the parameterless instance method Clear, whose only stack argument
        /// is the receiver.
        /// </summary>
        static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Because Clear returns void, the new stack top is the receiver's own slot. For
            // example, with __esp at slot 5 the receiver sits at slot 4, and returning slot 4 pops
            // it while pushing nothing.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the value read from the stack slot to the FightHeroHud type,
            // and the cast throws if the value is some other type.
            FightHeroHud instance_of_this_method = (FightHeroHud)typeof(FightHeroHud).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the call, but the receiver stays reachable through the
            // local reference, so the call can still use it.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }


        /// <summary>
        /// Each getter casts the boxed receiver and returns the field value boxed as object.
        /// </summary>
        static object get_BuffImages_0(ref object o)
        {
            return ((FightHeroHud)o).BuffImages;
        }

        /// <summary>
        /// Each setter casts the incoming value to the field's exact type, so a value of the wrong
        /// type throws InvalidCastException; null is stored as is.
        /// </summary>
        static void set_BuffImages_0(ref object o, object v)
        {
            ((FightHeroHud)o).BuffImages = (System.Collections.Generic.List<UnityEngine.UI.Image>)v;
        }
        static object get_CanvasGroup_1(ref object o)
        {
            return ((FightHeroHud)o).CanvasGroup;
        }

        static void set_CanvasGroup_1(ref object o, object v)
        {
            ((FightHeroHud)o).CanvasGroup = (UnityEngine.CanvasGroup)v;
        }
        static object get_FollowTarget_2(ref object o)
        {
            return ((FightHeroHud)o).FollowTarget;
        }

        static void set_FollowTarget_2(ref object o, object v)
        {
            ((FightHeroHud)o).FollowTarget = (UnityEngine.Transform)v;
        }
        static object get_SliderHp_3(ref object o)
        {
            return ((FightHeroHud)o).SliderHp;
        }

        static void set_SliderHp_3(ref object o, object v)
        {
            ((FightHeroHud)o).SliderHp = (UnityEngine.UI.Slider)v;
        }
        static object get_DesHp_4(ref object o)
        {
            return ((FightHeroHud)o).DesHp;
        }

        static void set_DesHp_4(ref object o, object v)
        {
            ((FightHeroHud)o).DesHp = (UnityEngine.UI.Text)v;
        }
        static object get_DesDamage_5(ref object o)
        {
            return ((FightHeroHud)o).DesDamage;
        }

        static void set_DesDamage_5(ref object o, object v)
        {
            ((FightHeroHud)o).DesDamage = (UnityEngine.UI.Text)v;
        }
        static object get_DesCount_6(ref object o)
        {
            return ((FightHeroHud)o).DesCount;
        }

        static void set_DesCount_6(ref object o, object v)
        {
            ((FightHeroHud)o).DesCount = (UnityEngine.UI.Text)v;
        }
    }
}
