/*
 * Registers a getter and a setter delegate with an ILRuntime AppDomain for each of eleven fields
 * of EquipMakeViewItem, so interpreted script code can read and write those fields through the
 * static methods below. Register looks each field up by name with reflection and pairs the
 * resulting FieldInfo with its two delegates. Each later access is a typed cast followed by a
 * direct field read or write. These registrations exist on the AppDomain only after Register has
 * run on it.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no state; every member is static, and the class only supplies the delegates handed to
    /// the AppDomain.
    /// </summary>
    unsafe class EquipMakeViewItem_Binding
    {
        /// <summary>
        /// Each name string must match a field declared directly on EquipMakeViewItem, and GetField
        /// returns null when no field matches, so renaming a field there means renaming its string
        /// here too.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to fields declared on EquipMakeViewItem itself, so a
            // field inherited from a base class would not be found; Public and NonPublic together
            // let a name match at any access level.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static| BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::EquipMakeViewItem);

            // The one field variable is reused for every lookup, so each getter and setter pair is
            // registered before the next GetField overwrites it.
            field = type.GetField("PanelBtns", flag);
            app.RegisterCLRFieldGetter(field, get_PanelBtns_0);
            app.RegisterCLRFieldSetter(field, set_PanelBtns_0);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_1);
            app.RegisterCLRFieldSetter(field, set_DesName_1);
            field = type.GetField("DesDetail", flag);
            app.RegisterCLRFieldGetter(field, get_DesDetail_2);
            app.RegisterCLRFieldSetter(field, set_DesDetail_2);
            field = type.GetField("DesCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCoin_3);
            app.RegisterCLRFieldSetter(field, set_DesCoin_3);
            field = type.GetField("DesStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesStone_4);
            app.RegisterCLRFieldSetter(field, set_DesStone_4);
            field = type.GetField("ImageCostType2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCostType2_5);
            app.RegisterCLRFieldSetter(field, set_ImageCostType2_5);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_6);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_6);
            field = type.GetField("ImageFrame", flag);
            app.RegisterCLRFieldGetter(field, get_ImageFrame_7);
            app.RegisterCLRFieldSetter(field, set_ImageFrame_7);
            field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_8);
            app.RegisterCLRFieldSetter(field, set_ImageType_8);
            field = type.GetField("BtnOk", flag);
            app.RegisterCLRFieldGetter(field, get_BtnOk_9);
            app.RegisterCLRFieldSetter(field, set_BtnOk_9);
            field = type.GetField("BtnCancel", flag);
            app.RegisterCLRFieldGetter(field, get_BtnCancel_10);
            app.RegisterCLRFieldSetter(field, set_BtnCancel_10);


        }



        /// <summary>
        /// Each getter receives the instance as object and casts it to EquipMakeViewItem, which
        /// throws InvalidCastException for any other type; the field's value is returned as object.
        /// </summary>
        static object get_PanelBtns_0(ref object o)
        {
            return ((global::EquipMakeViewItem)o).PanelBtns;
        }
        /// <summary>
        /// Each setter casts the incoming value to the field's declared type, here GameObject; a
        /// null value passes the cast and clears the field, while a value of another type throws
        /// InvalidCastException.
        /// </summary>
        static void set_PanelBtns_0(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).PanelBtns = (UnityEngine.GameObject)v;
        }
        static object get_DesName_1(ref object o)
        {
            return ((global::EquipMakeViewItem)o).DesName;
        }
        /// <summary>
        /// Same pattern with Text as the target type; the DesDetail, DesCoin and DesStone setters
        /// below cast to Text as well.
        /// </summary>
        static void set_DesName_1(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesDetail_2(ref object o)
        {
            return ((global::EquipMakeViewItem)o).DesDetail;
        }
        static void set_DesDetail_2(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).DesDetail = (UnityEngine.UI.Text)v;
        }
        static object get_DesCoin_3(ref object o)
        {
            return ((global::EquipMakeViewItem)o).DesCoin;
        }
        static void set_DesCoin_3(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).DesCoin = (UnityEngine.UI.Text)v;
        }
        static object get_DesStone_4(ref object o)
        {
            return ((global::EquipMakeViewItem)o).DesStone;
        }
        static void set_DesStone_4(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).DesStone = (UnityEngine.UI.Text)v;
        }
        static object get_ImageCostType2_5(ref object o)
        {
            return ((global::EquipMakeViewItem)o).ImageCostType2;
        }
        /// <summary>
        /// The Image-typed fields follow, through ImageType; each of their setters casts to
        /// UnityEngine.UI.Image.
        /// </summary>
        static void set_ImageCostType2_5(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).ImageCostType2 = (UnityEngine.UI.Image)v;
        }
        static object get_ImageIcon_6(ref object o)
        {
            return ((global::EquipMakeViewItem)o).ImageIcon;
        }
        static void set_ImageIcon_6(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).ImageIcon = (UnityEngine.UI.Image)v;
        }
        static object get_ImageFrame_7(ref object o)
        {
            return ((global::EquipMakeViewItem)o).ImageFrame;
        }
        static void set_ImageFrame_7(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).ImageFrame = (UnityEngine.UI.Image)v;
        }
        static object get_ImageType_8(ref object o)
        {
            return ((global::EquipMakeViewItem)o).ImageType;
        }
        static void set_ImageType_8(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).ImageType = (UnityEngine.UI.Image)v;
        }
        static object get_BtnOk_9(ref object o)
        {
            return ((global::EquipMakeViewItem)o).BtnOk;
        }
        /// <summary>
        /// The two Button fields end the list; the numeric suffix on each accessor name, 0 through
        /// 10, follows the order of registration in Register.
        /// </summary>
        static void set_BtnOk_9(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).BtnOk = (UnityEngine.UI.Button)v;
        }
        static object get_BtnCancel_10(ref object o)
        {
            return ((global::EquipMakeViewItem)o).BtnCancel;
        }
        static void set_BtnCancel_10(ref object o, object v)
        {
            ((global::EquipMakeViewItem)o).BtnCancel = (UnityEngine.UI.Button)v;
        }
    }
}
