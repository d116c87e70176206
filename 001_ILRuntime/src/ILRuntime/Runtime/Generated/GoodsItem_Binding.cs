/*
 * Exposes nine public fields of GoodsItem to ILRuntime-interpreted code through direct delegates
 * rather than per-access reflection. Register is called with the AppDomain. It looks up each field
 * by name once and pairs it with a static getter and setter for the runtime to call when script
 * code reads or writes that field. Each getter and setter casts the boxed instance to GoodsItem
 * and touches exactly one field, so the helpers share no state and can be called in any order.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class GoodsItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public limits lookups to public fields, and Instance and Static allow either kind.
            // DeclaredOnly skips fields inherited from a base class, so a field moved to a base
            // type or made non-public would no longer be found by the GetField calls below.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type[] args;
            Type type = typeof(GoodsItem);

            // Each name must match the field's declared name exactly, case included; the numeric
            // suffix on the helper names is just the position in this list, keeping every helper
            // name unique.
            field = type.GetField("ObjSell", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSell_0);
            app.RegisterCLRFieldSetter(field, set_ObjSell_0);
            field = type.GetField("DesCost", flag);
            app.RegisterCLRFieldGetter(field, get_DesCost_1);
            app.RegisterCLRFieldSetter(field, set_DesCost_1);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_2);
            app.RegisterCLRFieldSetter(field, set_DesName_2);
            field = type.GetField("Frame", flag);
            app.RegisterCLRFieldGetter(field, get_Frame_3);
            app.RegisterCLRFieldSetter(field, set_Frame_3);
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_4);
            app.RegisterCLRFieldSetter(field, set_Icon_4);
            field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_5);
            app.RegisterCLRFieldSetter(field, set_ImageType_5);
            field = type.GetField("FxStar", flag);
            app.RegisterCLRFieldGetter(field, get_FxStar_6);
            app.RegisterCLRFieldSetter(field, set_FxStar_6);
            field = type.GetField("FxBlue", flag);
            app.RegisterCLRFieldGetter(field, get_FxBlue_7);
            app.RegisterCLRFieldSetter(field, set_FxBlue_7);
            field = type.GetField("BtnBuy", flag);
            app.RegisterCLRFieldGetter(field, get_BtnBuy_8);
            app.RegisterCLRFieldSetter(field, set_BtnBuy_8);


        }



        /// <summary>
        /// Getters receive the target instance boxed as object, and o is only read, never
        /// reassigned. A null o fails on the field access, and an object of another type fails the
        /// cast with InvalidCastException.
        /// </summary>
        static object get_ObjSell_0(ref object o)
        {
            return ((GoodsItem)o).ObjSell;
        }
        /// <summary>
        /// v is cast to the field's declared type before assigning, so a null v clears the field. A
        /// value of another type, such as a Text passed for ObjSell, throws InvalidCastException
        /// and leaves the field unchanged.
        /// </summary>
        static void set_ObjSell_0(ref object o, object v)
        {
            ((GoodsItem)o).ObjSell = (UnityEngine.GameObject)v;
        }
        static object get_DesCost_1(ref object o)
        {
            return ((GoodsItem)o).DesCost;
        }
        static void set_DesCost_1(ref object o, object v)
        {
            ((GoodsItem)o).DesCost = (UnityEngine.UI.Text)v;
        }
        static object get_DesName_2(ref object o)
        {
            return ((GoodsItem)o).DesName;
        }
        static void set_DesName_2(ref object o, object v)
        {
            ((GoodsItem)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_Frame_3(ref object o)
        {
            return ((GoodsItem)o).Frame;
        }
        static void set_Frame_3(ref object o, object v)
        {
            ((GoodsItem)o).Frame = (UnityEngine.UI.Image)v;
        }
        static object get_Icon_4(ref object o)
        {
            return ((GoodsItem)o).Icon;
        }
        static void set_Icon_4(ref object o, object v)
        {
            ((GoodsItem)o).Icon = (UnityEngine.UI.Image)v;
        }
        static object get_ImageType_5(ref object o)
        {
            return ((GoodsItem)o).ImageType;
        }
        static void set_ImageType_5(ref object o, object v)
        {
            ((GoodsItem)o).ImageType = (UnityEngine.UI.Image)v;
        }
        static object get_FxStar_6(ref object o)
        {
            return ((GoodsItem)o).FxStar;
        }
        static void set_FxStar_6(ref object o, object v)
        {
            ((GoodsItem)o).FxStar = (UnityEngine.GameObject)v;
        }
        static object get_FxBlue_7(ref object o)
        {
            return ((GoodsItem)o).FxBlue;
        }
        static void set_FxBlue_7(ref object o, object v)
        {
            ((GoodsItem)o).FxBlue = (UnityEngine.GameObject)v;
        }
        static object get_BtnBuy_8(ref object o)
        {
            return ((GoodsItem)o).BtnBuy;
        }
        static void set_BtnBuy_8(ref object o, object v)
        {
            ((GoodsItem)o).BtnBuy = (UnityEngine.GameObject)v;
        }

    }
}
