/*
 * Binds the single public SkeletonDataAsset field of HeroRelation so interpreted code can read and
 * assign it through the getter and setter registered in Register, instead of reflecting on each
 * access.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class HeroRelation_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type[] args;
            Type type = typeof(HeroRelation);

            field = type.GetField("SkeletonDataAsset", flag);
            app.RegisterCLRFieldGetter(field, get_SkeletonDataAsset_0);
            app.RegisterCLRFieldSetter(field, set_SkeletonDataAsset_0);


        }



        static object get_SkeletonDataAsset_0(ref object o)
        {
            return ((HeroRelation)o).SkeletonDataAsset;
        }
        /// <summary>
        /// A null v clears the field. Any object that is not a Spine.Unity.SkeletonDataAsset or a
        /// subclass throws InvalidCastException, and the field keeps its value.
        /// </summary>
        static void set_SkeletonDataAsset_0(ref object o, object v)
        {
            ((HeroRelation)o).SkeletonDataAsset = (Spine.Unity.SkeletonDataAsset)v;
        }

    }
}
