/*
 * Lets ILRuntime script code read and write eight public fields of the host AdventureMover type
 * through direct delegates instead of reflection at each access. Register resolves each field once
 * by name and pairs it with a getter and a setter; no methods are redirected for this type. Every
 * accessor casts its boxed owner to AdventureMover, so passing any other object throws before the
 * field is reached.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AdventureMover_Binding
    {
        /// <summary>
        /// DeclaredOnly means a field that AdventureMover inherits from a base class is not found
        /// under these names; all eight pairs have to be registered before scripts read or write
        /// the fields.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AdventureMover);
            field = type.GetField("CurSeat", flag);
            app.RegisterCLRFieldGetter(field, get_CurSeat_0);
            app.RegisterCLRFieldSetter(field, set_CurSeat_0);
            field = type.GetField("SkeletonAnimation", flag);
            app.RegisterCLRFieldGetter(field, get_SkeletonAnimation_1);
            app.RegisterCLRFieldSetter(field, set_SkeletonAnimation_1);
            field = type.GetField("FighterAni", flag);
            app.RegisterCLRFieldGetter(field, get_FighterAni_2);
            app.RegisterCLRFieldSetter(field, set_FighterAni_2);
            field = type.GetField("FollowPoint", flag);
            app.RegisterCLRFieldGetter(field, get_FollowPoint_3);
            app.RegisterCLRFieldSetter(field, set_FollowPoint_3);
            field = type.GetField("FollowPointOffset", flag);
            app.RegisterCLRFieldGetter(field, get_FollowPointOffset_4);
            app.RegisterCLRFieldSetter(field, set_FollowPointOffset_4);
            field = type.GetField("LastSeat", flag);
            app.RegisterCLRFieldGetter(field, get_LastSeat_5);
            app.RegisterCLRFieldSetter(field, set_LastSeat_5);
            field = type.GetField("CurBlankType", flag);
            app.RegisterCLRFieldGetter(field, get_CurBlankType_6);
            app.RegisterCLRFieldSetter(field, set_CurBlankType_6);
            field = type.GetField("SpTip", flag);
            app.RegisterCLRFieldGetter(field, get_SpTip_7);
            app.RegisterCLRFieldSetter(field, set_SpTip_7);


        }

        /// <summary>
        /// The accessor pairs differ only in the field and the cast type: o holds the owner boxed
        /// as object, and each getter returns the field as object.
        /// </summary>
        static object get_CurSeat_0(ref object o)
        {
            return ((AdventureMover)o).CurSeat;
        }

        /// <summary>
        /// CurSeat and LastSeat both take an AdventureBlank, so v has to be that type or the cast
        /// throws.
        /// </summary>
        static void set_CurSeat_0(ref object o, object v)
        {
            ((AdventureMover)o).CurSeat = (AdventureBlank)v;
        }

        static object get_SkeletonAnimation_1(ref object o)
        {
            return ((AdventureMover)o).SkeletonAnimation;
        }

        static void set_SkeletonAnimation_1(ref object o, object v)
        {
            ((AdventureMover)o).SkeletonAnimation = (Spine.Unity.SkeletonAnimation)v;
        }

        static object get_FighterAni_2(ref object o)
        {
            return ((AdventureMover)o).FighterAni;
        }

        static void set_FighterAni_2(ref object o, object v)
        {
            ((AdventureMover)o).FighterAni = (FighterAni)v;
        }

        static object get_FollowPoint_3(ref object o)
        {
            return ((AdventureMover)o).FollowPoint;
        }

        static void set_FollowPoint_3(ref object o, object v)
        {
            ((AdventureMover)o).FollowPoint = (UnityEngine.Transform)v;
        }

        static object get_FollowPointOffset_4(ref object o)
        {
            return ((AdventureMover)o).FollowPointOffset;
        }

        /// <summary>
        /// FollowPointOffset is a Vector3, so v has to be a boxed Vector3; unboxing null or another
        /// type throws. The getter returns a boxed copy, so changing it does not move the stored
        /// offset.
        /// </summary>
        static void set_FollowPointOffset_4(ref object o, object v)
        {
            ((AdventureMover)o).FollowPointOffset = (UnityEngine.Vector3)v;
        }

        static object get_LastSeat_5(ref object o)
        {
            return ((AdventureMover)o).LastSeat;
        }

        static void set_LastSeat_5(ref object o, object v)
        {
            ((AdventureMover)o).LastSeat = (AdventureBlank)v;
        }

        static object get_CurBlankType_6(ref object o)
        {
            return ((AdventureMover)o).CurBlankType;
        }

        /// <summary>
        /// The setter casts v to MapBlank, so a script value of any other type throws here instead
        /// of assigning.
        /// </summary>
        static void set_CurBlankType_6(ref object o, object v)
        {
            ((AdventureMover)o).CurBlankType = (MapBlank)v;
        }

        static object get_SpTip_7(ref object o)
        {
            return ((AdventureMover)o).SpTip;
        }

        /// <summary>
        /// SpTip takes a SpriteRenderer; null clears the field.
        /// </summary>
        static void set_SpTip_7(ref object o, object v)
        {
            ((AdventureMover)o).SpTip = (UnityEngine.SpriteRenderer)v;
        }
    }
}
