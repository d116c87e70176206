/*
 * Binds eight public fields of ShopTipsEquip to the ILRuntime domain as getter and setter
 * delegates. This lets hot-update code fill the equipment tip directly: its attack, defence,
 * magic, speed, name and skill texts and its two type images. Register looks up each field by
 * name, and the numbered static methods below box the field out or cast the value back in. Text
 * fields cast to UnityEngine.UI.Text and image fields to UnityEngine.UI.Image.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class ShopTipsEquip_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on ShopTipsEquip itself are found. Fields it inherits
            // are not bound here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(ShopTipsEquip);

            // The order of these blocks sets the suffix on each method name, from DesAtk at 0 to
            // ImageType2 at 7.
            field = type.GetField("DesAtk", flag);
            app.RegisterCLRFieldGetter(field, get_DesAtk_0);
            app.RegisterCLRFieldSetter(field, set_DesAtk_0);
            field = type.GetField("DesDef", flag);
            app.RegisterCLRFieldGetter(field, get_DesDef_1);
            app.RegisterCLRFieldSetter(field, set_DesDef_1);
            field = type.GetField("DesMag", flag);
            app.RegisterCLRFieldGetter(field, get_DesMag_2);
            app.RegisterCLRFieldSetter(field, set_DesMag_2);
            field = type.GetField("DesSpd", flag);
            app.RegisterCLRFieldGetter(field, get_DesSpd_3);
            app.RegisterCLRFieldSetter(field, set_DesSpd_3);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_4);
            app.RegisterCLRFieldSetter(field, set_DesName_4);
            field = type.GetField("DesSkill", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkill_5);
            app.RegisterCLRFieldSetter(field, set_DesSkill_5);
            // ImageType and ImageType2 are separate fields, and each has its own getter and setter
            // pair.
            field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_6);
            app.RegisterCLRFieldSetter(field, set_ImageType_6);
            field = type.GetField("ImageType2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType2_7);
            app.RegisterCLRFieldSetter(field, set_ImageType2_7);


        }


        /// <summary>
        /// The interpreter passes the tip as object. This getter casts it and returns the Text
        /// reference unchanged as object.
        /// </summary>
        static object get_DesAtk_0(ref object o)
        {
            return ((ShopTipsEquip)o).DesAtk;
        }
        /// <summary>
        /// v must be a Text or null. A different component throws InvalidCastException, so the
        /// field never ends up holding the wrong type.
        /// </summary>
        static void set_DesAtk_0(ref object o, object v)
        {
            ((ShopTipsEquip)o).DesAtk = (UnityEngine.UI.Text)v;
        }
        static object get_DesDef_1(ref object o)
        {
            return ((ShopTipsEquip)o).DesDef;
        }
        static void set_DesDef_1(ref object o, object v)
        {
            ((ShopTipsEquip)o).DesDef = (UnityEngine.UI.Text)v;
        }
        static object get_DesMag_2(ref object o)
        {
            return ((ShopTipsEquip)o).DesMag;
        }
        static void set_DesMag_2(ref object o, object v)
        {
            ((ShopTipsEquip)o).DesMag = (UnityEngine.UI.Text)v;
        }
        static object get_DesSpd_3(ref object o)
        {
            return ((ShopTipsEquip)o).DesSpd;
        }
        static void set_DesSpd_3(ref object o, object v)
        {
            ((ShopTipsEquip)o).DesSpd = (UnityEngine.UI.Text)v;
        }
        static object get_DesName_4(ref object o)
        {
            return ((ShopTipsEquip)o).DesName;
        }
        static void set_DesName_4(ref object o, object v)
        {
            ((ShopTipsEquip)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesSkill_5(ref object o)
        {
            return ((ShopTipsEquip)o).DesSkill;
        }
        static void set_DesSkill_5(ref object o, object v)
        {
            ((ShopTipsEquip)o).DesSkill = (UnityEngine.UI.Text)v;
        }
        static object get_ImageType_6(ref object o)
        {
            return ((ShopTipsEquip)o).ImageType;
        }
        /// <summary>
        /// Image setters cast to UnityEngine.UI.Image, so a Text passed in by mistake throws
        /// instead of being stored.
        /// </summary>
        static void set_ImageType_6(ref object o, object v)
        {
            ((ShopTipsEquip)o).ImageType = (UnityEngine.UI.Image)v;
        }
        /// <summary>
        /// Getter for the second type image, matched to the name string ImageType2 in Register.
        /// </summary>
        static object get_ImageType2_7(ref object o)
        {
            return ((ShopTipsEquip)o).ImageType2;
        }
        static void set_ImageType2_7(ref object o, object v)
        {
            ((ShopTipsEquip)o).ImageType2 = (UnityEngine.UI.Image)v;
        }


    }
}
