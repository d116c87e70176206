/*
 * Gives ILRuntime script code getter and setter delegates for three public fields of
 * Spine.Unity.SkeletonRenderer: the data asset, the Skeleton instance and the initial skin name.
 * Register finds each field by name among members declared on SkeletonRenderer and pairs it with a
 * static getter and setter.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    internal partial class Spine_Unity_SkeletonRenderer_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Spine.Unity.SkeletonRenderer);

            field = type.GetField("skeletonDataAsset", flag);
            app.RegisterCLRFieldGetter(field, get_skeletonDataAsset_0);
            app.RegisterCLRFieldSetter(field, set_skeletonDataAsset_0);
            // The setter only assigns the field. Any Skeleton passed in replaces the renderer's
            // reference as is, and null passes the cast.
            field = type.GetField("skeleton", flag);
            app.RegisterCLRFieldGetter(field, get_skeleton_1);
            app.RegisterCLRFieldSetter(field, set_skeleton_1);
            field = type.GetField("initialSkinName", flag);
            app.RegisterCLRFieldGetter(field, get_initialSkinName_2);
            app.RegisterCLRFieldSetter(field, set_initialSkinName_2);
        }

        /// <summary>
        /// These helpers mirror the SkeletonGraphic ones but cast to SkeletonRenderer, so each
        /// class needs its own accessors even for fields with the same name.
        /// </summary>
        private static object get_skeletonDataAsset_0(ref object o)
        {
            return ((Spine.Unity.SkeletonRenderer)o).skeletonDataAsset;
        }
        private static void set_skeletonDataAsset_0(ref object o, object v)
        {
            ((Spine.Unity.SkeletonRenderer)o).skeletonDataAsset = (Spine.Unity.SkeletonDataAsset)v;
        }
        private static object get_skeleton_1(ref object o)
        {
            return ((Spine.Unity.SkeletonRenderer)o).skeleton;
        }
        private static void set_skeleton_1(ref object o, object v)
        {
            ((Spine.Unity.SkeletonRenderer)o).skeleton = (Spine.Skeleton)v;
        }
        private static object get_initialSkinName_2(ref object o)
        {
            return ((Spine.Unity.SkeletonRenderer)o).initialSkinName;
        }
        private static void set_initialSkinName_2(ref object o, object v)
        {
            ((Spine.Unity.SkeletonRenderer)o).initialSkinName = (string)v;
        }
    }
}
