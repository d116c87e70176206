/*
 * Registers direct accessors for eleven fields of RuneMakeSubView with an ILRuntime AppDomain.
 * Register looks up each field by name through reflection. It then hands the FieldInfo to the
 * AppDomain together with a matching static getter and setter. Each accessor takes the target
 * instance as an untyped object and casts it to RuneMakeSubView, so the accessors keep no state of
 * their own. Register has to be run against the AppDomain before that AppDomain can hand field
 * access to these delegates.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated {
    internal unsafe class RuneMakeSubView_Binding
    {
        /// <summary>
        /// Each field name is looked up once, and the same FieldInfo is passed to both the getter
        /// and the setter registration, so every pair refers to one field. The numeric suffix on
        /// each accessor follows registration order, running from 0 for DesSkill to 10 for BtnMake.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags cover public and non-public, instance and static members, so a field is
            // found by name whatever its access level.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(RuneMakeSubView);
            field = type.GetField("DesSkill", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkill_0);
            app.RegisterCLRFieldSetter(field, set_DesSkill_0);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_1);
            app.RegisterCLRFieldSetter(field, set_DesName_1);
            field = type.GetField("DesCostCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostCoin_2);
            app.RegisterCLRFieldSetter(field, set_DesCostCoin_2);
            field = type.GetField("DesCostRuneStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostRuneStone_3);
            app.RegisterCLRFieldSetter(field, set_DesCostRuneStone_3);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_4);
            app.RegisterCLRFieldSetter(field, set_ImageRare_4);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_5);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_5);
            field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_6);
            app.RegisterCLRFieldSetter(field, set_ImageType_6);
            field = type.GetField("ImageFrame", flag);
            app.RegisterCLRFieldGetter(field, get_ImageFrame_7);
            app.RegisterCLRFieldSetter(field, set_ImageFrame_7);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_8);
            app.RegisterCLRFieldSetter(field, set_Items_8);
            field = type.GetField("BtnMaskClose", flag);
            app.RegisterCLRFieldGetter(field, get_BtnMaskClose_9);
            app.RegisterCLRFieldSetter(field, set_BtnMaskClose_9);
            field = type.GetField("BtnMake", flag);
            app.RegisterCLRFieldGetter(field, get_BtnMake_10);
            app.RegisterCLRFieldSetter(field, set_BtnMake_10);


        }



        /// <summary>
        /// A getter takes the instance by reference as object and casts it to RuneMakeSubView; an
        /// object of any other type makes the cast throw InvalidCastException.
        /// </summary>
        static object get_DesSkill_0(ref object o)
        {
            return ((RuneMakeSubView)o).DesSkill;
        }
        /// <summary>
        /// A setter casts the incoming value to the field's declared type. A null value passes the
        /// cast and clears the field; a value of another type throws InvalidCastException before
        /// any field is written.
        /// </summary>
        static void set_DesSkill_0(ref object o, object v)
        {
            ((RuneMakeSubView)o).DesSkill = (UnityEngine.UI.Text)v;
        }
        static object get_DesName_1(ref object o)
        {
            return ((RuneMakeSubView)o).DesName;
        }
        static void set_DesName_1(ref object o, object v)
        {
            ((RuneMakeSubView)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesCostCoin_2(ref object o)
        {
            return ((RuneMakeSubView)o).DesCostCoin;
        }
        static void set_DesCostCoin_2(ref object o, object v)
        {
            ((RuneMakeSubView)o).DesCostCoin = (UnityEngine.UI.Text)v;
        }
        static object get_DesCostRuneStone_3(ref object o)
        {
            return ((RuneMakeSubView)o).DesCostRuneStone;
        }
        static void set_DesCostRuneStone_3(ref object o, object v)
        {
            ((RuneMakeSubView)o).DesCostRuneStone = (UnityEngine.UI.Text)v;
        }
        static object get_ImageRare_4(ref object o)
        {
            return ((RuneMakeSubView)o).ImageRare;
        }
        static void set_ImageRare_4(ref object o, object v)
        {
            ((RuneMakeSubView)o).ImageRare = (UnityEngine.UI.Image)v;
        }
        static object get_ImageIcon_5(ref object o)
        {
            return ((RuneMakeSubView)o).ImageIcon;
        }
        static void set_ImageIcon_5(ref object o, object v)
        {
            ((RuneMakeSubView)o).ImageIcon = (UnityEngine.UI.Image)v;
        }
        static object get_ImageType_6(ref object o)
        {
            return ((RuneMakeSubView)o).ImageType;
        }
        static void set_ImageType_6(ref object o, object v)
        {
            ((RuneMakeSubView)o).ImageType = (UnityEngine.UI.Image)v;
        }
        static object get_ImageFrame_7(ref object o)
        {
            return ((RuneMakeSubView)o).ImageFrame;
        }
        static void set_ImageFrame_7(ref object o, object v)
        {
            ((RuneMakeSubView)o).ImageFrame = (UnityEngine.UI.Image)v;
        }
        static object get_Items_8(ref object o)
        {
            return ((RuneMakeSubView)o).Items;
        }
        /// <summary>
        /// The cast needs exactly List&lt;RuneItem&gt;. A list with any other element type is not
        /// convertible to it and throws instead of being converted element by element.
        /// </summary>
        static void set_Items_8(ref object o, object v)
        {
            ((RuneMakeSubView)o).Items = (System.Collections.Generic.List<RuneItem>)v;
        }
        static object get_BtnMaskClose_9(ref object o)
        {
            return ((RuneMakeSubView)o).BtnMaskClose;
        }
        /// <summary>
        /// BtnMaskClose and BtnMake are typed as GameObject, so these setters accept any
        /// GameObject; passing a UI component instead of its GameObject throws.
        /// </summary>
        static void set_BtnMaskClose_9(ref object o, object v)
        {
            ((RuneMakeSubView)o).BtnMaskClose = (UnityEngine.GameObject)v;
        }
        static object get_BtnMake_10(ref object o)
        {
            return ((RuneMakeSubView)o).BtnMake;
        }
        static void set_BtnMake_10(ref object o, object v)
        {
            ((RuneMakeSubView)o).BtnMake = (UnityEngine.GameObject)v;
        }


    }
}
