/*
 * Exposes eleven UI reference fields of StoryDialogView to interpreted scripts by registering a
 * getter and a setter for each one with the app domain. Register looks up every field once by name
 * and pairs it with two static delegates. Each delegate casts the boxed instance to
 * StoryDialogView and then reads or assigns the field directly, avoiding reflection on each
 * access. No methods are redirected here, so StoryDialogView method calls from scripts are not
 * handled by this class.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class StoryDialogView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only instance fields declared on StoryDialogView itself are found, public or not; a
            // field inherited from a base class would not match these names.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			FieldInfo field;
			// The single field variable is reused for every lookup, so each getter and setter pair
			// is registered before the next GetField overwrites it.
			Type type = typeof(StoryDialogView);
            field = type.GetField("DesRightContent", flag);
            app.RegisterCLRFieldGetter(field, get_DesRightContent_0);
            app.RegisterCLRFieldSetter(field, set_DesRightContent_0);
            field = type.GetField("DesLeftContent", flag);
            app.RegisterCLRFieldGetter(field, get_DesLeftContent_1);
            app.RegisterCLRFieldSetter(field, set_DesLeftContent_1);
            field = type.GetField("ObjTip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTip_2);
            app.RegisterCLRFieldSetter(field, set_ObjTip_2);
            field = type.GetField("CanvasGroupLeft", flag);
            // The numeric suffixes on the delegate names follow registration order, 0 through 10,
            // and serve only to keep the names unique.
            app.RegisterCLRFieldGetter(field, get_CanvasGroupLeft_3);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupLeft_3);
            field = type.GetField("CanvasGroupRight", flag);
            app.RegisterCLRFieldGetter(field, get_CanvasGroupRight_4);
            app.RegisterCLRFieldSetter(field, set_CanvasGroupRight_4);
            field = type.GetField("ObjDesNameLeft", flag);
            app.RegisterCLRFieldGetter(field, get_ObjDesNameLeft_5);
            app.RegisterCLRFieldSetter(field, set_ObjDesNameLeft_5);
            field = type.GetField("LeftSkeletonGraphic", flag);
            app.RegisterCLRFieldGetter(field, get_LeftSkeletonGraphic_6);
            app.RegisterCLRFieldSetter(field, set_LeftSkeletonGraphic_6);
            field = type.GetField("RightSkeletonGraphic", flag);
            app.RegisterCLRFieldGetter(field, get_RightSkeletonGraphic_7);
            app.RegisterCLRFieldSetter(field, set_RightSkeletonGraphic_7);
            field = type.GetField("DesLeftName", flag);
            app.RegisterCLRFieldGetter(field, get_DesLeftName_8);
            app.RegisterCLRFieldSetter(field, set_DesLeftName_8);
            field = type.GetField("DesRightName", flag);
            app.RegisterCLRFieldGetter(field, get_DesRightName_9);
            app.RegisterCLRFieldSetter(field, set_DesRightName_9);
            field = type.GetField("BtnClick", flag);
            app.RegisterCLRFieldGetter(field, get_BtnClick_10);
            app.RegisterCLRFieldSetter(field, set_BtnClick_10);


        }



        /// <summary>
        /// Each getter casts the object to StoryDialogView, so an object of another type throws
        /// InvalidCastException; the field value is returned as it is and may be null.
        /// </summary>
        static object get_DesRightContent_0(ref object o)
        {
            return ((StoryDialogView)o).DesRightContent;
        }
        /// <summary>
        /// Each setter applies a reference cast to the new value: null is stored as is, while an
        /// object of another type throws InvalidCastException and leaves the field unchanged.
        /// </summary>
        static void set_DesRightContent_0(ref object o, object v)
        {
            ((StoryDialogView)o).DesRightContent = (UnityEngine.UI.Text)v;
        }

        static object get_DesLeftContent_1(ref object o)
        {
            return ((StoryDialogView)o).DesLeftContent;
        }
        static void set_DesLeftContent_1(ref object o, object v)
        {
            ((StoryDialogView)o).DesLeftContent = (UnityEngine.UI.Text)v;
        }

        static object get_ObjTip_2(ref object o)
        {
            return ((StoryDialogView)o).ObjTip;
        }
        static void set_ObjTip_2(ref object o, object v)
        {
            ((StoryDialogView)o).ObjTip = (UnityEngine.GameObject)v;
        }

        static object get_CanvasGroupLeft_3(ref object o)
        {
            return ((StoryDialogView)o).CanvasGroupLeft;
        }
        /// <summary>
        /// CanvasGroupLeft and CanvasGroupRight share one type, so the cast cannot catch a value
        /// meant for the other side; only the registered field decides which one is written.
        /// </summary>
        static void set_CanvasGroupLeft_3(ref object o, object v)
        {
            ((StoryDialogView)o).CanvasGroupLeft = (UnityEngine.CanvasGroup)v;
        }

        static object get_CanvasGroupRight_4(ref object o)
        {
            return ((StoryDialogView)o).CanvasGroupRight;
        }
        static void set_CanvasGroupRight_4(ref object o, object v)
        {
            ((StoryDialogView)o).CanvasGroupRight = (UnityEngine.CanvasGroup)v;
        }

        static object get_ObjDesNameLeft_5(ref object o)
        {
            return ((StoryDialogView)o).ObjDesNameLeft;
        }
        static void set_ObjDesNameLeft_5(ref object o, object v)
        {
            ((StoryDialogView)o).ObjDesNameLeft = (UnityEngine.GameObject)v;
        }

        static object get_LeftSkeletonGraphic_6(ref object o)
        {
            return ((StoryDialogView)o).LeftSkeletonGraphic;
        }
        /// <summary>
        /// SkeletonGraphic comes from the Spine Unity runtime, so this binding needs that assembly
        /// at load time, and the cast rejects any other graphic component.
        /// </summary>
        static void set_LeftSkeletonGraphic_6(ref object o, object v)
        {
            ((StoryDialogView)o).LeftSkeletonGraphic = (Spine.Unity.SkeletonGraphic)v;
        }

        static object get_RightSkeletonGraphic_7(ref object o)
        {
            return ((StoryDialogView)o).RightSkeletonGraphic;
        }
        static void set_RightSkeletonGraphic_7(ref object o, object v)
        {
            ((StoryDialogView)o).RightSkeletonGraphic = (Spine.Unity.SkeletonGraphic)v;
        }

        static object get_DesLeftName_8(ref object o)
        {
            return ((StoryDialogView)o).DesLeftName;
        }
        static void set_DesLeftName_8(ref object o, object v)
        {
            ((StoryDialogView)o).DesLeftName = (UnityEngine.UI.Text)v;
        }

        static object get_DesRightName_9(ref object o)
        {
            return ((StoryDialogView)o).DesRightName;
        }
        static void set_DesRightName_9(ref object o, object v)
        {
            ((StoryDialogView)o).DesRightName = (UnityEngine.UI.Text)v;
        }

        /// <summary>
        /// BtnClick is typed as a GameObject rather than a Button component, so the getter hands
        /// back the GameObject itself.
        /// </summary>
        static object get_BtnClick_10(ref object o)
        {
            return ((StoryDialogView)o).BtnClick;
        }
        static void set_BtnClick_10(ref object o, object v)
        {
            ((StoryDialogView)o).BtnClick = (UnityEngine.GameObject)v;
        }
    }
}
