/*
 * Redirects four ResMgr instance calls and its static Intance field from ILRuntime-interpreted
 * code to compiled CLR code. Register resolves each overload by its exact parameter types and
 * registers a wrapper for it. Each wrapper reads arguments straight off the interpreter's
 * evaluation stack, calls the real method and returns the new stack top. The stack holds the
 * instance in the lowest slot with the arguments above it in declaration order, so every wrapper
 * reads from esp-1 downward and frees each slot it reads. None of the wrapped methods returns a
 * value, so nothing is pushed back.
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
    unsafe partial class ResMgr_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setSpriteImageRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setEmptyRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setSpriteCallbackRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate haveSpriteRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setSpriteRendererRedirection;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate intanceGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate intanceSetter;



        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only members ResMgr declares itself are found, and Public
            // excludes non-public ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ResMgr);
            // The three overloads share the name SetSprite, so the Type[] passed to GetMethod
            // picks one. A different order or type selects another overload or none.
            args = new Type[]{typeof(UnityEngine.UI.Image), typeof(System.String)};
            method = type.GetMethod("SetSprite", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetSprite_0);
            args = new Type[]{typeof(UnityEngine.UI.Image)};
            method = type.GetMethod("SetEmpty", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetEmpty_1);
            args = new Type[]{typeof(UnityEngine.UI.Image), typeof(System.String), typeof(System.Action<System.Boolean>)};
            method = type.GetMethod("SetSprite", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetSprite_2);
            args = new Type[]{typeof(UnityEngine.SpriteRenderer), typeof(System.String)};
            method = type.GetMethod("SetSprite", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetSprite_4);

            // Intance is a static field, so its getter and setter never use the instance argument.
            field = type.GetField("Intance", flag);
            app.RegisterCLRFieldGetter(field, get_Intance_0);
            app.RegisterCLRFieldSetter(field, set_Intance_0);


        }


        /// <summary>
        /// Handles SetSprite(Image, string). Its frame has three slots: esp-3 is the ResMgr
        /// instance, esp-2 the image and esp-1 the file name.
        /// </summary>
        static StackObject* SetSprite_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret points at the instance slot, the bottom of this call's frame. Returning it
            // pops all three slots, and since the method is void no result is written there.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into an object, fetching reference types from __mStack.
            // CheckCLRTypes then adapts the value to the declared CLR type before the cast.
            System.String @fileName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed right after its value is copied into a local. This releases the
            // managed-stack entry it references before the real method runs.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.UI.Image @image = (UnityEngine.UI.Image)typeof(UnityEngine.UI.Image).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The instance is read last because it sits deepest in the frame. A null instance
            // makes the call below throw NullReferenceException.
            ResMgr instance_of_this_method = (ResMgr)typeof(ResMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetSprite(@image, @fileName);

            return __ret;
        }

        /// <summary>
        /// SetEmpty(Image) uses two slots, esp-2 for the instance and esp-1 for the image. __ret =
        /// esp-2 pops both.
        /// </summary>
        static StackObject* SetEmpty_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.UI.Image @image = (UnityEngine.UI.Image)typeof(UnityEngine.UI.Image).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ResMgr instance_of_this_method = (ResMgr)typeof(ResMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetEmpty(@image);

            return __ret;
        }

        /// <summary>
        /// Overload with a callback, using four slots from esp-4 (instance) to esp-1
        /// (Action&lt;bool&gt;). The callback slot's value must cast to Action&lt;bool&gt;, or the
        /// cast throws InvalidCastException.
        /// </summary>
        static StackObject* SetSprite_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action<System.Boolean> @callback = (System.Action<System.Boolean>)typeof(System.Action<System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @fileName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.UI.Image @image = (UnityEngine.UI.Image)typeof(UnityEngine.UI.Image).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            ResMgr instance_of_this_method = (ResMgr)typeof(ResMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetSprite(@image, @fileName, @callback);

            return __ret;
        }

        /// <summary>
        /// SetSprite(SpriteRenderer, string) has the same three-slot layout as SetSprite_0. It
        /// takes a different first parameter type, so it is resolved and registered as a separate
        /// overload.
        /// </summary>
        static StackObject* SetSprite_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @name = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.SpriteRenderer @sp = (UnityEngine.SpriteRenderer)typeof(UnityEngine.SpriteRenderer).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            ResMgr instance_of_this_method = (ResMgr)typeof(ResMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetSprite(@sp, @name);

            return __ret;
        }



        /// <summary>
        /// o goes unused because Intance is static.
        /// </summary>
        static object get_Intance_0(ref object o)
        {
            return ResMgr.Intance;
        }
        /// <summary>
        /// Writing null here clears the one static reference that both interpreted and compiled
        /// code read.
        /// </summary>
        static void set_Intance_0(ref object o, object v)
        {
            ResMgr.Intance = (global::ResMgr)v;
        }


    }
}
