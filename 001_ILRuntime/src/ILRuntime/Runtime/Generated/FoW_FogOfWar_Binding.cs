/*
 * Lets interpreted code call into the host FoW.FogOfWar class directly. Register hooks the
 * fogValues accessors and IsInFog to redirect functions that work on the interpreter stack, and
 * hooks the static current field to getter and setter delegates. Each redirect reads its arguments
 * from the evaluation stack, last argument first, and converts them to CLR values. It frees their
 * slots, calls the real member and writes any result over the slot that held the instance.
 * Register has to be called on an AppDomain for these hooks to exist there.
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
    unsafe class FoW_FogOfWar_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to members declared on FogOfWar itself, so an inherited
            // member with one of these names would not be found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Instance
                | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(FoW.FogOfWar);
            args = new Type[]{};
            // The property is found by its getter accessor's name with an empty parameter list,
            // because redirection is keyed on that accessor's MethodBase.
            method = type.GetMethod("get_fogValues", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_fogValues_0);

            args = new Type[]{typeof(System.Byte[])};
            method = type.GetMethod("set_fogValues", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_fogValues_1);

            // current gets both a getter and a setter delegate, so interpreted reads and writes of
            // this static field go through get_current_0 and set_current_0 rather than reflection.
            field = type.GetField("current", flag);
            app.RegisterCLRFieldGetter(field, get_current_0);
            app.RegisterCLRFieldSetter(field, set_current_0);

            args = new Type[]{typeof(UnityEngine.Vector3), typeof(System.Single)};
            method = type.GetMethod("IsInFog", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsInFog_2);

        }

        static unsafe StackObject* get_fogValues_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With no arguments, the only stack entry is the instance at esp-1, and the result is
            // pushed back into that same slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            FoW.FogOfWar instance_of_this_method = (FoW.FogOfWar)typeof(FoW.FogOfWar).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before PushObject reuses it for the returned byte array.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.fogValues;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* set_fogValues_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // There are two entries: the value at esp-1 and the instance at esp-2. The setter
            // returns nothing, so __ret points where the instance was, and both entries are
            // popped.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Byte[] @value = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            FoW.FogOfWar instance_of_this_method = (FoW.FogOfWar)typeof(FoW.FogOfWar).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.fogValues = value;

            return __ret;
        }


        /// <summary>
        /// o is ignored because current is static.
        /// </summary>
        static object get_current_0(ref object o)
        {
            return FoW.FogOfWar.current;
        }
        static void set_current_0(ref object o, object v)
        {
            // A null v is accepted. Any object that is not a FogOfWar makes the cast throw
            // InvalidCastException.
            FoW.FogOfWar.current = (FoW.FogOfWar)v;
        }

        static StackObject* IsInFog_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // There are three entries, from the top: p at esp-1, pos at esp-2 and the instance at
            // esp-3. The bool result replaces the instance slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The float is read straight from the slot's Value bits, so it needs no Free. pos and
            // the instance are converted from the managed stack and freed afterwards.
            System.Single p = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.Vector3 pos = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            FoW.FogOfWar instance_of_this_method = (FoW.FogOfWar)typeof(FoW.FogOfWar).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsInFog(pos, p);

            // A bool goes back as an Integer entry, 1 for true and 0 for false. Returning __ret +
            // 1 makes that single slot the new top of the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



    }
}
