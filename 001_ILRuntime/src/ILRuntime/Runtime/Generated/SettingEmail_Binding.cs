/*
 * Gives the ILRuntime AppDomain a getter and a setter for the public EmailItems field of
 * SettingEmail, registered once by Register and working on the boxed instance passed by reference.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SettingEmail_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate emailItemsGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate emailItemsSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SettingEmail);

            field = type.GetField("EmailItems", flag);
            app.RegisterCLRFieldGetter(field, get_EmailItems_0);
            app.RegisterCLRFieldSetter(field, set_EmailItems_0);


        }



        static object get_EmailItems_0(ref object o)
        {
            return ((global::SettingEmail)o).EmailItems;
        }
        /// <summary>
        /// The setter stores the given list reference without copying it, so caller and object
        /// share one list. A null value clears the field, and a list of another element type throws
        /// InvalidCastException.
        /// </summary>
        static void set_EmailItems_0(ref object o, object v)
        {
            ((global::SettingEmail)o).EmailItems = (System.Collections.Generic.List<global::EmailItem>)v;
        }
    }
}
