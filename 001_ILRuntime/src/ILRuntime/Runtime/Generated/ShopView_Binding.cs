/*
 * Lets ILRuntime script code read and write ShopView's nine public fields through direct
 * delegates. Register runs against an AppDomain, looks up each field by name and pairs it with a
 * static getter and setter. Each getter casts the boxed owner to ShopView and returns the field.
 * Each setter casts the value to the field's type and assigns it. The field names are plain
 * strings, so they must match ShopView's declarations exactly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace ILRuntime.Runtime.Generated
{
    internal class ShopView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to fields declared on ShopView itself, so a field moved
            // to a base class would no longer be found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(ShopView);

            // Each field name is paired with the getter and setter whose numeric suffix matches
            // its position in this list; the suffix keeps the helper names distinct.
            field = type.GetField("DesTime", flag);
            app.RegisterCLRFieldGetter(field, get_DesTime_0);
            app.RegisterCLRFieldSetter(field, set_DesTime_0);
            field = type.GetField("DesDiamond", flag);
            app.RegisterCLRFieldGetter(field, get_DesDiamond_1);
            app.RegisterCLRFieldSetter(field, set_DesDiamond_1);
            field = type.GetField("DesCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCoin_2);
            app.RegisterCLRFieldSetter(field, set_DesCoin_2);
            field = type.GetField("BtnRefresh", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRefresh_3);
            app.RegisterCLRFieldSetter(field, set_BtnRefresh_3);
            field = type.GetField("DesRefreshCostDiamond", flag);
            app.RegisterCLRFieldGetter(field, get_DesRefreshCostDiamond_4);
            app.RegisterCLRFieldSetter(field, set_DesRefreshCostDiamond_4);
            field = type.GetField("ImageCoin", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCoin_5);
            app.RegisterCLRFieldSetter(field, set_ImageCoin_5);
            field = type.GetField("Tabs", flag);
            app.RegisterCLRFieldGetter(field, get_Tabs_6);
            app.RegisterCLRFieldSetter(field, set_Tabs_6);
            field = type.GetField("BtnClose", flag);
            app.RegisterCLRFieldGetter(field, get_BtnClose_7);
            app.RegisterCLRFieldSetter(field, set_BtnClose_7);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_8);
            app.RegisterCLRFieldSetter(field, set_Items_8);
        }

        /// <summary>
        /// Getters take the owner by ref and return the field boxed as object; an owner that is not
        /// a ShopView makes the cast throw InvalidCastException.
        /// </summary>
        private static object get_DesTime_0(ref object o)
        {
            return ((ShopView)o).DesTime;
        }
        /// <summary>
        /// Setters cast the incoming value to the field's declared type, here Text; null passes the
        /// cast and clears the field, while a value of another type throws.
        /// </summary>
        private static void set_DesTime_0(ref object o, object v)
        {
            ((ShopView)o).DesTime = (Text)v;
        }
        private static object get_DesDiamond_1(ref object o)
        {
            return ((ShopView)o).DesDiamond;
        }
        private static void set_DesDiamond_1(ref object o, object v)
        {
            ((ShopView)o).DesDiamond = (Text)v;
        }
        private static object get_DesCoin_2(ref object o)
        {
            return ((ShopView)o).DesCoin;
        }
        private static void set_DesCoin_2(ref object o, object v)
        {
            ((ShopView)o).DesCoin = (Text)v;
        }
        private static object get_BtnRefresh_3(ref object o)
        {
            return ((ShopView)o).BtnRefresh;
        }
        private static void set_BtnRefresh_3(ref object o, object v)
        {
            ((ShopView)o).BtnRefresh = (GameObject)v;
        }
        private static object get_DesRefreshCostDiamond_4(ref object o)
        {
            return ((ShopView)o).DesRefreshCostDiamond;
        }
        private static void set_DesRefreshCostDiamond_4(ref object o, object v)
        {
            ((ShopView)o).DesRefreshCostDiamond = (Text)v;
        }
        private static object get_ImageCoin_5(ref object o)
        {
            return ((ShopView)o).ImageCoin;
        }
        private static void set_ImageCoin_5(ref object o, object v)
        {
            ((ShopView)o).ImageCoin = (Image)v;
        }
        private static object get_Tabs_6(ref object o)
        {
            return ((ShopView)o).Tabs;
        }
        /// <summary>
        /// The setter assigns the list object itself, so script code and ShopView hold the same
        /// List&lt;GameObject&gt; instance afterwards.
        /// </summary>
        private static void set_Tabs_6(ref object o, object v)
        {
            ((ShopView)o).Tabs = (List<GameObject>)v;
        }
        private static object get_BtnClose_7(ref object o)
        {
            return ((ShopView)o).BtnClose;
        }
        private static void set_BtnClose_7(ref object o, object v)
        {
            ((ShopView)o).BtnClose = (GameObject)v;
        }
        private static object get_Items_8(ref object o)
        {
            return ((ShopView)o).Items;
        }
        private static void set_Items_8(ref object o, object v)
        {
            ((ShopView)o).Items = (List<GameObject>)v;
        }
    }
}
