/*
 * Lets ILRuntime interpreted code read and write thirteen public fields of SettingView through
 * registered delegates instead of reflection. Register finds each field by name and pairs it with
 * a static getter and setter. The number suffix on each method follows the order of registration.
 * Each getter casts the boxed view to SettingView and returns the field as object. Each setter
 * casts the incoming value to the field's declared type: GameObject for the tip and button
 * objects, and the matching setting class for each sub-panel field.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SettingView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags match only public fields declared directly on SettingView. A field
            // inherited from View is not found, and GetField returns null for it.
            BindingFlags flag = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            // The type is resolved once, and every GetField call below reuses it.
            Type type = typeof(SettingView);

            // Each block of three lines binds one field. The name string has to match the field
            // exactly. Adding a field to SettingView means adding a block here and a getter and
            // setter pair below.
            field = type.GetField("ObjTipRole", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipRole_0);
            app.RegisterCLRFieldSetter(field, set_ObjTipRole_0);
            field = type.GetField("ObjTipEmail", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipEmail_1);
            app.RegisterCLRFieldSetter(field, set_ObjTipEmail_1);
            field = type.GetField("BtnClose", flag);
            app.RegisterCLRFieldGetter(field, get_BtnClose_2);
            app.RegisterCLRFieldSetter(field, set_BtnClose_2);
            field = type.GetField("BtnInfo", flag);
            app.RegisterCLRFieldGetter(field, get_BtnInfo_3);
            app.RegisterCLRFieldSetter(field, set_BtnInfo_3);
            field = type.GetField("BtnRole", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRole_4);
            app.RegisterCLRFieldSetter(field, set_BtnRole_4);
            field = type.GetField("BtnSetting", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSetting_5);
            app.RegisterCLRFieldSetter(field, set_BtnSetting_5);
            field = type.GetField("BtnEmail", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEmail_6);
            app.RegisterCLRFieldSetter(field, set_BtnEmail_6);
            field = type.GetField("BtnFeedback", flag);
            app.RegisterCLRFieldGetter(field, get_BtnFeedback_7);
            app.RegisterCLRFieldSetter(field, set_BtnFeedback_7);
            // From here on, the fields hold the four setting sub-panels and the SettingSubView,
            // not plain GameObjects. Their setters cast to those classes.
            field = type.GetField("SettingInfo", flag);
            app.RegisterCLRFieldGetter(field, get_SettingInfo_8);
            app.RegisterCLRFieldSetter(field, set_SettingInfo_8);
            field = type.GetField("SettingRole", flag);
            app.RegisterCLRFieldGetter(field, get_SettingRole_9);
            app.RegisterCLRFieldSetter(field, set_SettingRole_9);
            field = type.GetField("SettingEmail", flag);
            app.RegisterCLRFieldGetter(field, get_SettingEmail_10);
            app.RegisterCLRFieldSetter(field, set_SettingEmail_10);
            field = type.GetField("SettingFeedBack", flag);
            app.RegisterCLRFieldGetter(field, get_SettingFeedBack_11);
            app.RegisterCLRFieldSetter(field, set_SettingFeedBack_11);
            field = type.GetField("SettingSubView", flag);
            app.RegisterCLRFieldGetter(field, get_SettingSubView_12);
            app.RegisterCLRFieldSetter(field, set_SettingSubView_12);


        }


        /// <summary>
        /// o holds the view passed in by the interpreter. The cast throws InvalidCastException if o
        /// is not a SettingView.
        /// </summary>
        static object get_ObjTipRole_0(ref object o)
        {
            return ((SettingView)o).ObjTipRole;
        }
        /// <summary>
        /// A null v is accepted and clears the reference, because the cast is to a reference type.
        /// </summary>
        static void set_ObjTipRole_0(ref object o, object v)
        {
            ((SettingView)o).ObjTipRole = (UnityEngine.GameObject)v;
        }
        static object get_ObjTipEmail_1(ref object o)
        {
            return ((SettingView)o).ObjTipEmail;
        }
        static void set_ObjTipEmail_1(ref object o, object v)
        {
            ((SettingView)o).ObjTipEmail = (UnityEngine.GameObject)v;
        }
        static object get_BtnClose_2(ref object o)
        {
            return ((SettingView)o).BtnClose;
        }
        static void set_BtnClose_2(ref object o, object v)
        {
            ((SettingView)o).BtnClose = (UnityEngine.GameObject)v;
        }
        static object get_BtnInfo_3(ref object o)
        {
            return ((SettingView)o).BtnInfo;
        }
        static void set_BtnInfo_3(ref object o, object v)
        {
            ((SettingView)o).BtnInfo = (UnityEngine.GameObject)v;
        }
        static object get_BtnRole_4(ref object o)
        {
            return ((SettingView)o).BtnRole;
        }
        static void set_BtnRole_4(ref object o, object v)
        {
            ((SettingView)o).BtnRole = (UnityEngine.GameObject)v;
        }
        static object get_BtnSetting_5(ref object o)
        {
            return ((SettingView)o).BtnSetting;
        }
        static void set_BtnSetting_5(ref object o, object v)
        {
            ((SettingView)o).BtnSetting = (UnityEngine.GameObject)v;
        }
        static object get_BtnEmail_6(ref object o)
        {
            return ((SettingView)o).BtnEmail;
        }
        static void set_BtnEmail_6(ref object o, object v)
        {
            ((SettingView)o).BtnEmail = (UnityEngine.GameObject)v;
        }
        static object get_BtnFeedback_7(ref object o)
        {
            return ((SettingView)o).BtnFeedback;
        }
        static void set_BtnFeedback_7(ref object o, object v)
        {
            ((SettingView)o).BtnFeedback = (UnityEngine.GameObject)v;
        }
        static object get_SettingInfo_8(ref object o)
        {
            return ((SettingView)o).SettingInfo;
        }
        /// <summary>
        /// v must be a SettingInfo or null. Any other object throws InvalidCastException.
        /// </summary>
        static void set_SettingInfo_8(ref object o, object v)
        {
            ((SettingView)o).SettingInfo = (SettingInfo)v;
        }
        static object get_SettingRole_9(ref object o)
        {
            return ((SettingView)o).SettingRole;
        }
        static void set_SettingRole_9(ref object o, object v)
        {
            ((SettingView)o).SettingRole = (SettingRole)v;
        }
        static object get_SettingEmail_10(ref object o)
        {
            return ((SettingView)o).SettingEmail;
        }
        static void set_SettingEmail_10(ref object o, object v)
        {
            ((SettingView)o).SettingEmail = (SettingEmail)v;
        }
        static object get_SettingFeedBack_11(ref object o)
        {
            return ((SettingView)o).SettingFeedBack;
        }
        static void set_SettingFeedBack_11(ref object o, object v)
        {
            ((SettingView)o).SettingFeedBack = (SettingFeedBack)v;
        }
        /// <summary>
        /// Returns the SettingSubView field as a plain object, and the interpreter casts it back on
        /// its side.
        /// </summary>
        static object get_SettingSubView_12(ref object o)
        {
            return ((SettingView)o).SettingSubView;
        }
        /// <summary>
        /// The setter takes a value only when it is a SettingSubView or null.
        /// </summary>
        static void set_SettingSubView_12(ref object o, object v)
        {
            ((SettingView)o).SettingSubView = (SettingSubView)v;
        }


    }
}
