/*
 * Lets script code in an ILRuntime AppDomain read and write eight fields of AdGetPropView through
 * registered delegates. Register must run against the domain before script code touches these
 * fields. It looks each field up by name with reflection and pairs the resulting FieldInfo with
 * one getter and one setter below. Each getter casts the boxed instance to AdGetPropView and
 * returns the field. Each setter casts both the instance and the new value, so a value of the
 * wrong type raises InvalidCastException, while a null value clears the field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AdGetPropView_Binding
    {
        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_ObjDesSelect_0;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_ObjDesSelect_0;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_DesInfo_1;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_DesInfo_1;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_DesTitle_2;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_DesTitle_2;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnOk_3;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnOk_3;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_BtnNo_4;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_BtnNo_4;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_Rewards_5;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_Rewards_5;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_DesOk_6;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_DesOk_6;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_DesNo_7;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_DesNo_7;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Combining Public with NonPublic and Instance with Static lets GetField find each
            // named field whatever its access level and whether or not it is static. GetField
            // returns null for a name AdGetPropView does not declare.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AdGetPropView);

            // Every field is registered getter first, then setter, with the same FieldInfo. The
            // numeric suffix on each accessor follows this order, from 0 for ObjDesSelect to 7 for
            // DesNo.
            field = type.GetField("ObjDesSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjDesSelect_0);
            app.RegisterCLRFieldSetter(field, set_ObjDesSelect_0);
            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_1);
            app.RegisterCLRFieldSetter(field, set_DesInfo_1);
            field = type.GetField("DesTitle", flag);
            app.RegisterCLRFieldGetter(field, get_DesTitle_2);
            app.RegisterCLRFieldSetter(field, set_DesTitle_2);
            field = type.GetField("BtnOk", flag);
            app.RegisterCLRFieldGetter(field, get_BtnOk_3);
            app.RegisterCLRFieldSetter(field, set_BtnOk_3);
            field = type.GetField("BtnNo", flag);
            app.RegisterCLRFieldGetter(field, get_BtnNo_4);
            app.RegisterCLRFieldSetter(field, set_BtnNo_4);
            // Rewards is the only field here whose type is a collection rather than a single
            // GameObject or Text.
            field = type.GetField("Rewards", flag);
            app.RegisterCLRFieldGetter(field, get_Rewards_5);
            app.RegisterCLRFieldSetter(field, set_Rewards_5);
            field = type.GetField("DesOk", flag);
            app.RegisterCLRFieldGetter(field, get_DesOk_6);
            app.RegisterCLRFieldSetter(field, set_DesOk_6);
            field = type.GetField("DesNo", flag);
            app.RegisterCLRFieldGetter(field, get_DesNo_7);
            app.RegisterCLRFieldSetter(field, set_DesNo_7);


        }



        /// <summary>
        /// o arrives boxed as object. The cast throws InvalidCastException if o is any type other
        /// than AdGetPropView, and a null o fails with NullReferenceException when the field is
        /// read.
        /// </summary>
        static object get_ObjDesSelect_0(ref object o)
        {
            return ((global::AdGetPropView)o).ObjDesSelect;
        }
        /// <summary>
        /// The value is cast to GameObject before it is stored. A null v passes the cast and sets
        /// ObjDesSelect to null, and any other type throws before the field changes.
        /// </summary>
        static void set_ObjDesSelect_0(ref object o, object v)
        {
            ((global::AdGetPropView)o).ObjDesSelect = (global::UnityEngine.GameObject)v;
        }
        static object get_DesInfo_1(ref object o)
        {
            return ((global::AdGetPropView)o).DesInfo;
        }
        /// <summary>
        /// The Text setters for DesInfo, DesTitle, DesOk and DesNo all follow the same rule: null
        /// clears the field, and a non-Text value throws.
        /// </summary>
        static void set_DesInfo_1(ref object o, object v)
        {
            ((global::AdGetPropView)o).DesInfo = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesTitle_2(ref object o)
        {
            return ((global::AdGetPropView)o).DesTitle;
        }
        static void set_DesTitle_2(ref object o, object v)
        {
            ((global::AdGetPropView)o).DesTitle = (global::UnityEngine.UI.Text)v;
        }
        static object get_BtnOk_3(ref object o)
        {
            return ((global::AdGetPropView)o).BtnOk;
        }
        static void set_BtnOk_3(ref object o, object v)
        {
            ((global::AdGetPropView)o).BtnOk = (global::UnityEngine.GameObject)v;
        }
        static object get_BtnNo_4(ref object o)
        {
            return ((global::AdGetPropView)o).BtnNo;
        }
        static void set_BtnNo_4(ref object o, object v)
        {
            ((global::AdGetPropView)o).BtnNo = (global::UnityEngine.GameObject)v;
        }
        /// <summary>
        /// Returns the list object held by the view, not a copy, so script code that adds or
        /// removes slots changes the view's own list.
        /// </summary>
        static object get_Rewards_5(ref object o)
        {
            return ((global::AdGetPropView)o).Rewards;
        }
        /// <summary>
        /// Stores the caller's List&lt;UiSlot&gt; reference itself, so later changes made through
        /// either reference are visible through both.
        /// </summary>
        static void set_Rewards_5(ref object o, object v)
        {
            ((global::AdGetPropView)o).Rewards = (global::System.Collections.Generic.List<UiSlot>)v;
        }
        static object get_DesOk_6(ref object o)
        {
            return ((global::AdGetPropView)o).DesOk;
        }
        static void set_DesOk_6(ref object o, object v)
        {
            ((global::AdGetPropView)o).DesOk = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesNo_7(ref object o)
        {
            return ((global::AdGetPropView)o).DesNo;
        }
        static void set_DesNo_7(ref object o, object v)
        {
            ((global::AdGetPropView)o).DesNo = (global::UnityEngine.UI.Text)v;
        }

    }
}
