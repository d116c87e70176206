/*
 * Binds three AdShopView fields so ILRuntime scripts can get and set them through casting
 * accessors: the DesInfo and DesTitle Text components and the Rewards slot list. Register must be
 * called on the AppDomain before script code reaches these fields. It resolves each field once by
 * name and hands its FieldInfo, together with the matching getter and setter, to the domain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AdShopView_Binding
    {
        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_DesInfo_0;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_DesInfo_0;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_DesTitle_1;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_DesTitle_1;

        private static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_Rewards_2;
        private static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_Rewards_2;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These flags let GetField match a field of any access level, whether instance or
            // static.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AdShopView);

            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_0);
            app.RegisterCLRFieldSetter(field, set_DesInfo_0);
            field = type.GetField("DesTitle", flag);
            app.RegisterCLRFieldGetter(field, get_DesTitle_1);
            app.RegisterCLRFieldSetter(field, set_DesTitle_1);
            field = type.GetField("Rewards", flag);
            app.RegisterCLRFieldGetter(field, get_Rewards_2);
            app.RegisterCLRFieldSetter(field, set_Rewards_2);


        }



        /// <summary>
        /// Casting o throws InvalidCastException when the boxed instance is not an AdShopView.
        /// </summary>
        static object get_DesInfo_0(ref object o)
        {
            return ((global::AdShopView)o).DesInfo;
        }
        /// <summary>
        /// v is cast to UnityEngine.UI.Text. A null v sets the field to null, and a value of any
        /// other type throws before anything is assigned.
        /// </summary>
        static void set_DesInfo_0(ref object o, object v)
        {
            ((global::AdShopView)o).DesInfo = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesTitle_1(ref object o)
        {
            return ((global::AdShopView)o).DesTitle;
        }
        static void set_DesTitle_1(ref object o, object v)
        {
            ((global::AdShopView)o).DesTitle = (global::UnityEngine.UI.Text)v;
        }
        static object get_Rewards_2(ref object o)
        {
            return ((global::AdShopView)o).Rewards;
        }
        /// <summary>
        /// Stores the caller's list itself, so later changes made through either reference are seen
        /// by both.
        /// </summary>
        static void set_Rewards_2(ref object o, object v)
        {
            ((global::AdShopView)o).Rewards = (global::System.Collections.Generic.List<UiSlot>)v;
        }

    }
}
