/*
 * Registers direct accessors for thirteen fields of RuneMakeViewItem with an ILRuntime AppDomain.
 * Register resolves each field by name through reflection. It pairs the field with a static getter
 * and setter that cast the untyped instance to RuneMakeViewItem and read or write the field
 * directly. The fields mix Text, Image, GameObject and Button types, and each setter casts to the
 * exact declared type. Register must run against the AppDomain before that AppDomain can use these
 * delegates for the fields.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated {
    internal unsafe class RuneMakeViewItem_Binding
    {
        /// <summary>
        /// Every field is registered in the same three steps: look up the FieldInfo, register its
        /// getter, register its setter, all with one FieldInfo. The suffix on each accessor is its
        /// position in this sequence, from DesName_0 to BtnCancel_12.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public, non-public, instance and static members are all searched, so a field is
            // found by name whatever its access level.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(RuneMakeViewItem);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_0);
            app.RegisterCLRFieldSetter(field, set_DesName_0);
            field = type.GetField("DesDetail", flag);
            app.RegisterCLRFieldGetter(field, get_DesDetail_1);
            app.RegisterCLRFieldSetter(field, set_DesDetail_1);
            field = type.GetField("PanelBtns", flag);
            app.RegisterCLRFieldGetter(field, get_PanelBtns_2);
            app.RegisterCLRFieldSetter(field, set_PanelBtns_2);
            field = type.GetField("PanelLock", flag);
            app.RegisterCLRFieldGetter(field, get_PanelLock_3);
            app.RegisterCLRFieldSetter(field, set_PanelLock_3);
            field = type.GetField("DesCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCoin_4);
            app.RegisterCLRFieldSetter(field, set_DesCoin_4);
            field = type.GetField("DesStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesStone_5);
            app.RegisterCLRFieldSetter(field, set_DesStone_5);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_6);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_6);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_7);
            app.RegisterCLRFieldSetter(field, set_ImageRare_7);
            field = type.GetField("ImageFrame", flag);
            app.RegisterCLRFieldGetter(field, get_ImageFrame_8);
            app.RegisterCLRFieldSetter(field, set_ImageFrame_8);
            field = type.GetField("PanelInfo", flag);
            app.RegisterCLRFieldGetter(field, get_PanelInfo_9);
            app.RegisterCLRFieldSetter(field, set_PanelInfo_9);
            field = type.GetField("DesLimit", flag);
            app.RegisterCLRFieldGetter(field, get_DesLimit_10);
            app.RegisterCLRFieldSetter(field, set_DesLimit_10);
            field = type.GetField("BtnOk", flag);
            app.RegisterCLRFieldGetter(field, get_BtnOk_11);
            app.RegisterCLRFieldSetter(field, set_BtnOk_11);
            field = type.GetField("BtnCancel", flag);
            app.RegisterCLRFieldGetter(field, get_BtnCancel_12);
            app.RegisterCLRFieldSetter(field, set_BtnCancel_12);


        }



        /// <summary>
        /// The instance arrives by reference as object and is cast to RuneMakeViewItem; an object
        /// of another type throws InvalidCastException.
        /// </summary>
        static object get_DesName_0(ref object o)
        {
            return ((RuneMakeViewItem)o).DesName;
        }
        /// <summary>
        /// The value is cast to Text before assignment. Null clears the field, and any non-Text
        /// value throws before the field changes.
        /// </summary>
        static void set_DesName_0(ref object o, object v)
        {
            ((RuneMakeViewItem)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesDetail_1(ref object o)
        {
            return ((RuneMakeViewItem)o).DesDetail;
        }
        static void set_DesDetail_1(ref object o, object v)
        {
            ((RuneMakeViewItem)o).DesDetail = (UnityEngine.UI.Text)v;
        }
        static object get_PanelBtns_2(ref object o)
        {
            return ((RuneMakeViewItem)o).PanelBtns;
        }
        /// <summary>
        /// PanelBtns, PanelLock and PanelInfo are typed as GameObject, so their setters take a
        /// GameObject itself; a component attached to one fails the cast.
        /// </summary>
        static void set_PanelBtns_2(ref object o, object v)
        {
            ((RuneMakeViewItem)o).PanelBtns = (UnityEngine.GameObject)v;
        }
        static object get_PanelLock_3(ref object o)
        {
            return ((RuneMakeViewItem)o).PanelLock;
        }
        static void set_PanelLock_3(ref object o, object v)
        {
            ((RuneMakeViewItem)o).PanelLock = (UnityEngine.GameObject)v;
        }
        static object get_DesCoin_4(ref object o)
        {
            return ((RuneMakeViewItem)o).DesCoin;
        }
        static void set_DesCoin_4(ref object o, object v)
        {
            ((RuneMakeViewItem)o).DesCoin = (UnityEngine.UI.Text)v;
        }
        static object get_DesStone_5(ref object o)
        {
            return ((RuneMakeViewItem)o).DesStone;
        }
        static void set_DesStone_5(ref object o, object v)
        {
            ((RuneMakeViewItem)o).DesStone = (UnityEngine.UI.Text)v;
        }
        static object get_ImageIcon_6(ref object o)
        {
            return ((RuneMakeViewItem)o).ImageIcon;
        }
        static void set_ImageIcon_6(ref object o, object v)
        {
            ((RuneMakeViewItem)o).ImageIcon = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRare_7(ref object o)
        {
            return ((RuneMakeViewItem)o).ImageRare;
        }
        static void set_ImageRare_7(ref object o, object v)
        {
            ((RuneMakeViewItem)o).ImageRare = (UnityEngine.UI.Image)v;
        }
        static object get_ImageFrame_8(ref object o)
        {
            return ((RuneMakeViewItem)o).ImageFrame;
        }
        static void set_ImageFrame_8(ref object o, object v)
        {
            ((RuneMakeViewItem)o).ImageFrame = (UnityEngine.UI.Image)v;
        }
        static object get_PanelInfo_9(ref object o)
        {
            return ((RuneMakeViewItem)o).PanelInfo;
        }
        static void set_PanelInfo_9(ref object o, object v)
        {
            ((RuneMakeViewItem)o).PanelInfo = (UnityEngine.GameObject)v;
        }
        static object get_DesLimit_10(ref object o)
        {
            return ((RuneMakeViewItem)o).DesLimit;
        }
        static void set_DesLimit_10(ref object o, object v)
        {
            ((RuneMakeViewItem)o).DesLimit = (UnityEngine.UI.Text)v;
        }
        static object get_BtnOk_11(ref object o)
        {
            return ((RuneMakeViewItem)o).BtnOk;
        }
        /// <summary>
        /// BtnOk and BtnCancel are typed as Button, unlike the GameObject button fields in
        /// RuneMakeSubView. Passing the GameObject that carries a Button throws, because the cast
        /// needs the Button component itself.
        /// </summary>
        static void set_BtnOk_11(ref object o, object v)
        {
            ((RuneMakeViewItem)o).BtnOk = (UnityEngine.UI.Button)v;
        }
        static object get_BtnCancel_12(ref object o)
        {
            return ((RuneMakeViewItem)o).BtnCancel;
        }
        /// <summary>
        /// Same rule as BtnOk: only a Button or null is accepted, and anything else throws
        /// InvalidCastException.
        /// </summary>
        static void set_BtnCancel_12(ref object o, object v)
        {
            ((RuneMakeViewItem)o).BtnCancel = (UnityEngine.UI.Button)v;
        }


    }
}
