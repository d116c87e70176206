/*
 * Registers accessor methods with the ILRuntime AppDomain for three public fields of
 * SettingFeedBack: an InputField and two GameObject fields. Register resolves each FieldInfo by
 * name and pairs it with a getter, which returns the field as object, and a setter, which casts
 * the incoming value to the field's exact type.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SettingFeedBack_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate inputFieldGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate inputFieldSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate btnSendGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate btnSendSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate btnRatingGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate btnRatingSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to fields declared on SettingFeedBack itself, so
            // an inherited field would not be found and GetField would return null.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SettingFeedBack);

            field = type.GetField("InputField", flag);
            app.RegisterCLRFieldGetter(field, get_InputField_0);
            app.RegisterCLRFieldSetter(field, set_InputField_0);
            field = type.GetField("BtnSend", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSend_1);
            app.RegisterCLRFieldSetter(field, set_BtnSend_1);
            field = type.GetField("BtnRating", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRating_2);
            app.RegisterCLRFieldSetter(field, set_BtnRating_2);


        }



        static object get_InputField_0(ref object o)
        {
            return ((global::SettingFeedBack)o).InputField;
        }
        /// <summary>
        /// The value must be a UnityEngine.UI.InputField. A null value clears the field, while any
        /// other component type throws InvalidCastException.
        /// </summary>
        static void set_InputField_0(ref object o, object v)
        {
            ((global::SettingFeedBack)o).InputField = (UnityEngine.UI.InputField)v;
        }
        static object get_BtnSend_1(ref object o)
        {
            return ((global::SettingFeedBack)o).BtnSend;
        }
        /// <summary>
        /// BtnSend and BtnRating are typed as GameObject rather than as a Button component. Passing
        /// a Button or another component instead of its GameObject throws InvalidCastException.
        /// </summary>
        static void set_BtnSend_1(ref object o, object v)
        {
            ((global::SettingFeedBack)o).BtnSend = (UnityEngine.GameObject)v;
        }
        static object get_BtnRating_2(ref object o)
        {
            return ((global::SettingFeedBack)o).BtnRating;
        }
        static void set_BtnRating_2(ref object o, object v)
        {
            ((global::SettingFeedBack)o).BtnRating = (UnityEngine.GameObject)v;
        }
    }
}
