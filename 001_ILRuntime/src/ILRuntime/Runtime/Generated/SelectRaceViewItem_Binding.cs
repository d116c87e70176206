/*
 * Lets ILRuntime-interpreted code read and write five public fields of SelectRaceViewItem
 * directly. Register, given the AppDomain, resolves each field by name and registers a static
 * getter and setter for it. Each accessor casts the boxed target to SelectRaceViewItem. The getter
 * reads the field, and the setter casts the incoming value to the field's declared type and
 * assigns it.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SelectRaceViewItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only fields declared on SelectRaceViewItem itself are found. A
            // same-named field on a base class yields a null FieldInfo.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public;

            Type[] args;
            Type type = typeof(SelectRaceViewItem);

            FieldInfo field;
            field = type.GetField("SkeletonGraphic", flag);
            app.RegisterCLRFieldGetter(field, get_SkeletonGraphic_0);
            app.RegisterCLRFieldSetter(field, set_SkeletonGraphic_0);
            field = type.GetField("BtnGo", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGo_1);
            app.RegisterCLRFieldSetter(field, set_BtnGo_1);
            field = type.GetField("ObjMap", flag);
            app.RegisterCLRFieldGetter(field, get_ObjMap_2);
            app.RegisterCLRFieldSetter(field, set_ObjMap_2);
            // This binds SelectRaceViewItem's own DesName field and has no link to the same-named
            // field bound for RuneView.
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_3);
            app.RegisterCLRFieldSetter(field, set_DesName_3);
            field = type.GetField("BtnSelect", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSelect_4);
            app.RegisterCLRFieldSetter(field, set_BtnSelect_4);
        }

        static object get_SkeletonGraphic_0(ref object o)
        {
            // The cast throws InvalidCastException when o is not a SelectRaceViewItem. Otherwise
            // the field's current reference is returned, which may be null.
            return ((SelectRaceViewItem)o).SkeletonGraphic;
        }

        /// <summary>
        /// The value must be a Spine.Unity.SkeletonGraphic or null, and any other object throws
        /// InvalidCastException.
        /// </summary>
        static void set_SkeletonGraphic_0(ref object o, object v)
        {
            ((SelectRaceViewItem)o).SkeletonGraphic = (Spine.Unity.SkeletonGraphic)v;
        }

        static object get_BtnGo_1(ref object o)
        {
            return ((SelectRaceViewItem)o).BtnGo;
        }

        /// <summary>
        /// The write reaches the same object the interpreter passed in, because SelectRaceViewItem
        /// is a reference type; a field assigned through an unboxing cast would not compile.
        /// </summary>
        static void set_BtnGo_1(ref object o, object v)
        {
            ((SelectRaceViewItem)o).BtnGo = (UnityEngine.GameObject)v;
        }

        static object get_ObjMap_2(ref object o)
        {
            return ((SelectRaceViewItem)o).ObjMap;
        }

        static void set_ObjMap_2(ref object o, object v)
        {
            ((SelectRaceViewItem)o).ObjMap = (UnityEngine.GameObject)v;
        }

        static object get_DesName_3(ref object o)
        {
            return ((SelectRaceViewItem)o).DesName;
        }

        static void set_DesName_3(ref object o, object v)
        {
            ((SelectRaceViewItem)o).DesName = (UnityEngine.UI.Text)v;
        }

        static object get_BtnSelect_4(ref object o)
        {
            return ((SelectRaceViewItem)o).BtnSelect;
        }

        /// <summary>
        /// BtnSelect and BtnGo are separate fields, so setting one leaves the other unchanged.
        /// </summary>
        static void set_BtnSelect_4(ref object o, object v)
        {
            ((SelectRaceViewItem)o).BtnSelect = (UnityEngine.GameObject)v;
        }
    }
}
