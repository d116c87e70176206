/*
 * Exposes part of Spine.Unity.SkeletonGraphic to ILRuntime script code. The AnimationState
 * property getter is redirected to a stack-based handler, and three public fields get getter and
 * setter delegates. The property is bound through its accessor method get_AnimationState with an
 * empty parameter list. The fields are looked up by name with the same flags.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal partial class Spine_Unity_SkeletonGraphic_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Spine.Unity.SkeletonGraphic);

            // An empty Type array selects the parameterless overload, which is how the property's
            // getter method is matched by GetMethod.
            args = new Type[0];
            method = type.GetMethod("get_AnimationState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_AnimationState_0);

            field = type.GetField("skeletonDataAsset", flag);
            app.RegisterCLRFieldGetter(field, get_skeletonDataAsset_0);
            app.RegisterCLRFieldSetter(field, set_skeletonDataAsset_0);
            field = type.GetField("initialSkinName", flag);
            app.RegisterCLRFieldGetter(field, get_initialSkinName_1);
            app.RegisterCLRFieldSetter(field, set_initialSkinName_1);
            field = type.GetField("timeScale", flag);
            app.RegisterCLRFieldGetter(field, get_timeScale_2);
            app.RegisterCLRFieldSetter(field, set_timeScale_2);
        }

        private static unsafe StackObject* get_AnimationState_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            // The instance is the only stack input, so __ret is its own slot: the result
            // overwrites it and the stack height is unchanged after the call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            Spine.Unity.SkeletonGraphic instance = (Spine.Unity.SkeletonGraphic)typeof(Spine.Unity.SkeletonGraphic).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            Spine.AnimationState result = instance.AnimationState;
            object resultObject = result;
            // When the returned object is a cross-binding adaptor, its wrapped ILInstance is
            // pushed instead, so script code gets back its own object rather than the adaptor.
            if (resultObject is CrossBindingAdaptorType)
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)resultObject).ILInstance, false);
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        private static object get_skeletonDataAsset_0(ref object o)
        {
            return ((Spine.Unity.SkeletonGraphic)o).skeletonDataAsset;
        }
        private static void set_skeletonDataAsset_0(ref object o, object v)
        {
            ((Spine.Unity.SkeletonGraphic)o).skeletonDataAsset = (Spine.Unity.SkeletonDataAsset)v;
        }
        private static object get_initialSkinName_1(ref object o)
        {
            return ((Spine.Unity.SkeletonGraphic)o).initialSkinName;
        }
        /// <summary>
        /// initialSkinName is assigned as given, and null is accepted by the cast.
        /// </summary>
        private static void set_initialSkinName_1(ref object o, object v)
        {
            ((Spine.Unity.SkeletonGraphic)o).initialSkinName = (string)v;
        }
        private static object get_timeScale_2(ref object o)
        {
            return ((Spine.Unity.SkeletonGraphic)o).timeScale;
        }
        /// <summary>
        /// timeScale is a float, so the setter unboxes v: a boxed double or int throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        private static void set_timeScale_2(ref object o, object v)
        {
            ((Spine.Unity.SkeletonGraphic)o).timeScale = (float)v;
        }
    }
}
