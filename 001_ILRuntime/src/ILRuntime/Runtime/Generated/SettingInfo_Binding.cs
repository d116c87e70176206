/*
 * Registers a getter and a setter with the ILRuntime AppDomain for each of the two public fields
 * of SettingInfo: the DesInfo text and the Toggles list. Register looks up each field by name and
 * binds the pair to its FieldInfo. The accessors cast the boxed instance and value to their CLR
 * types.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SettingInfo_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desInfoGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desInfoSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate togglesGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate togglesSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SettingInfo);

            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_0);
            app.RegisterCLRFieldSetter(field, set_DesInfo_0);
            field = type.GetField("Toggles", flag);
            app.RegisterCLRFieldGetter(field, get_Toggles_1);
            app.RegisterCLRFieldSetter(field, set_Toggles_1);


        }



        static object get_DesInfo_0(ref object o)
        {
            return ((global::SettingInfo)o).DesInfo;
        }
        static void set_DesInfo_0(ref object o, object v)
        {
            ((global::SettingInfo)o).DesInfo = (UnityEngine.UI.Text)v;
        }
        static object get_Toggles_1(ref object o)
        {
            return ((global::SettingInfo)o).Toggles;
        }
        /// <summary>
        /// Toggles is replaced as a whole by the given list reference, with nothing copied. Because
        /// List&lt;T&gt; is invariant, a list whose element type derives from Toggle still fails
        /// the cast with InvalidCastException.
        /// </summary>
        static void set_Toggles_1(ref object o, object v)
        {
            ((global::SettingInfo)o).Toggles = (System.Collections.Generic.List<UnityEngine.UI.Toggle>)v;
        }
    }
}
