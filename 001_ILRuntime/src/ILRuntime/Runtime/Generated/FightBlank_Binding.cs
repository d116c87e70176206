/*
 * Exposes FightBlank's CurHero property getter and its parameterless Clear and ShowTapEffect
 * methods to interpreted scripts as direct host calls, plus getters and setters for the PosXy,
 * PathParent and HeroCanMove fields. Register has to be called on the AppDomain first, binding
 * each member it finds by name to its handler. Each method handler here is an instance call with
 * no arguments: it reads the instance from the single top slot, frees it, calls through, and
 * either writes the result back into that slot or leaves it empty.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe partial class FightBlank_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            Type[] args;
            Type type = typeof(FightBlank);
            args = new Type[]{};
            // The CurHero property is bound through its getter method name, get_CurHero, with an
            // empty parameter list.
            app.RegisterCLRMethodRedirection(type.GetMethod("get_CurHero", flag, null, args, null), get_CurHero_0);
            args = new Type[]{};
            app.RegisterCLRMethodRedirection(type.GetMethod("Clear", flag, null, args, null), Clear_1);
            args = new Type[]{};
            app.RegisterCLRMethodRedirection(type.GetMethod("ShowTapEffect", flag, null, args, null), ShowTapEffect_3);
            FieldInfo field;

            // Fields use the same flags, so each must be public and declared on FightBlank; getter
            // and setter are keyed by the returned FieldInfo.
            field = type.GetField("PosXy", flag);
            app.RegisterCLRFieldGetter(field, get_PosXy_0);
            app.RegisterCLRFieldSetter(field, set_PosXy_0);
            field = type.GetField("PathParent", flag);
            app.RegisterCLRFieldGetter(field, get_PathParent_1);
            app.RegisterCLRFieldSetter(field, set_PathParent_1);
            field = type.GetField("HeroCanMove", flag);
            app.RegisterCLRFieldGetter(field, get_HeroCanMove_2);
            app.RegisterCLRFieldSetter(field, set_HeroCanMove_2);
        }
        /// <summary>
        /// The instance is the only slot, so __esp minus 1 is read as this and then reused as the
        /// return slot for CurHero's value.
        /// </summary>
        static StackObject* get_CurHero_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FightBlank instance_of_this_method = (FightBlank)typeof(FightBlank).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CurHero;

            object obj_result_of_this_method = result_of_this_method;
            // An adaptor result is swapped for the script object it wraps, so script code gets its
            // own object back rather than the host-side wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Clear returns nothing; handing back the instance's slot as the new top pops the instance
        /// without pushing a result.
        /// </summary>
        static StackObject* Clear_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FightBlank instance_of_this_method = (FightBlank)typeof(FightBlank).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }

        static StackObject* ShowTapEffect_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FightBlank instance_of_this_method = (FightBlank)typeof(FightBlank).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ShowTapEffect();

            return __ret;
        }


        /// <summary>
        /// PosXy is a Vector2Int struct, so the getter returns it boxed and the caller holds a
        /// copy; changing that copy leaves the field unchanged.
        /// </summary>
        static object get_PosXy_0(ref object o)
        {
            return ((FightBlank)o).PosXy;
        }
        /// <summary>
        /// Unboxing needs v to be a boxed Vector2Int: null throws NullReferenceException and a
        /// boxed value of another type throws InvalidCastException.
        /// </summary>
        static void set_PosXy_0(ref object o, object v)
        {
            ((FightBlank)o).PosXy = (UnityEngine.Vector2Int)v;
        }
        static object get_PathParent_1(ref object o)
        {
            return ((FightBlank)o).PathParent;
        }
        /// <summary>
        /// PathParent refers to another FightBlank; null passes the cast and is stored as null.
        /// </summary>
        static void set_PathParent_1(ref object o, object v)
        {
            ((FightBlank)o).PathParent = (FightBlank)v;
        }
        static object get_HeroCanMove_2(ref object o)
        {
            return ((FightBlank)o).HeroCanMove;
        }
        /// <summary>
        /// The value must be a boxed bool; null or another boxed type makes the unboxing throw.
        /// </summary>
        static void set_HeroCanMove_2(ref object o, object v)
        {
            ((FightBlank)o).HeroCanMove = (System.Boolean)v;
        }


    }
}
