/*
 * Binds the four public fields of RewardTips, three Text and one Image, so that
 * ILRuntime-interpreted code reads and writes them through direct delegates rather than
 * reflection. Register resolves each field once by name and registers its get_/set_ pair with the
 * AppDomain. After that, script access to these fields runs the methods below.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class RewardTips_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desCountGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desCountSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desNameGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desNameSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desTextXGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desTextXSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate iconGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate iconSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Because of DeclaredOnly, fields that RewardTips inherits would not be found by these
            // lookups.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::RewardTips);

            // Names are matched case-sensitively, so each string must equal the field name in
            // RewardTips.
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_0);
            app.RegisterCLRFieldSetter(field, set_DesCount_0);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_1);
            app.RegisterCLRFieldSetter(field, set_DesName_1);
            field = type.GetField("DesTextX", flag);
            app.RegisterCLRFieldGetter(field, get_DesTextX_2);
            app.RegisterCLRFieldSetter(field, set_DesTextX_2);
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_3);
            app.RegisterCLRFieldSetter(field, set_Icon_3);


        }



        /// <summary>
        /// Casts o to RewardTips; any other object type throws InvalidCastException.
        /// </summary>
        static object get_DesCount_0(ref object o)
        {
            return ((global::RewardTips)o).DesCount;
        }
        static void set_DesCount_0(ref object o, object v)
        {
            ((global::RewardTips)o).DesCount = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesName_1(ref object o)
        {
            return ((global::RewardTips)o).DesName;
        }
        static void set_DesName_1(ref object o, object v)
        {
            ((global::RewardTips)o).DesName = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesTextX_2(ref object o)
        {
            return ((global::RewardTips)o).DesTextX;
        }
        static void set_DesTextX_2(ref object o, object v)
        {
            ((global::RewardTips)o).DesTextX = (global::UnityEngine.UI.Text)v;
        }
        static object get_Icon_3(ref object o)
        {
            return ((global::RewardTips)o).Icon;
        }
        /// <summary>
        /// Icon is the only Image field here, so its setter casts to Image. Passing a Text throws
        /// InvalidCastException, while null clears the field.
        /// </summary>
        static void set_Icon_3(ref object o, object v)
        {
            ((global::RewardTips)o).Icon = (global::UnityEngine.UI.Image)v;
        }


    }
}
