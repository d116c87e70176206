/*
 * Exposes the fields of the host FriendGiveView class to interpreted code through getter and
 * setter delegates, so reads and writes skip reflection. Register looks up each of the nine fields
 * by name and pairs it with one static getter and one static setter. Each getter casts the object
 * passed by reference to FriendGiveView and returns the field. Each setter casts the incoming
 * value to the field's type before assigning it. Register has to be called on an AppDomain for
 * these hooks to exist there.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace ILRuntime.Runtime.Generated
{
    unsafe class FriendGiveView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only fields declared on FriendGiveView itself are found, not
            // inherited ones.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Instance
                | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(FriendGiveView);

            // The names are matched case-sensitively with these flags, so each string must match
            // the field's declared spelling exactly.
            field = type.GetField("BagMgr", flag);
            app.RegisterCLRFieldGetter(field, get_BagMgr_0);
            app.RegisterCLRFieldSetter(field, set_BagMgr_0);
            field = type.GetField("EquipInfoItem", flag);
            app.RegisterCLRFieldGetter(field, get_EquipInfoItem_1);
            app.RegisterCLRFieldSetter(field, set_EquipInfoItem_1);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_2);
            app.RegisterCLRFieldSetter(field, set_DesName_2);
            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_3);
            app.RegisterCLRFieldSetter(field, set_DesInfo_3);
            // BagCurPage and BagMaxPage are int fields, so their getters return boxed copies and
            // their setters unbox.
            field = type.GetField("BagCurPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagCurPage_4);
            app.RegisterCLRFieldSetter(field, set_BagCurPage_4);
            field = type.GetField("BagMaxPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagMaxPage_5);
            app.RegisterCLRFieldSetter(field, set_BagMaxPage_5);
            field = type.GetField("TabList", flag);
            app.RegisterCLRFieldGetter(field, get_TabList_6);
            app.RegisterCLRFieldSetter(field, set_TabList_6);
            field = type.GetField("DesTips", flag);
            app.RegisterCLRFieldGetter(field, get_DesTips_7);
            app.RegisterCLRFieldSetter(field, set_DesTips_7);
            field = type.GetField("BtnGive", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGive_8);
            app.RegisterCLRFieldSetter(field, set_BtnGive_8);
        }



        static object get_BagMgr_0(ref object o)
        {
            // o must be a FriendGiveView; any other object makes the cast throw
            // InvalidCastException.
            return ((FriendGiveView)o).BagMgr;
        }
        /// <summary>
        /// v may be null for this reference-typed field. A value of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_BagMgr_0(ref object o, object v)
        {
            ((FriendGiveView)o).BagMgr = (BagMgr)v;
        }
        static object get_EquipInfoItem_1(ref object o)
        {
            return ((FriendGiveView)o).EquipInfoItem;
        }
        static void set_EquipInfoItem_1(ref object o, object v)
        {
            ((FriendGiveView)o).EquipInfoItem = (EquipInfoItem)v;
        }
        static object get_DesName_2(ref object o)
        {
            return ((FriendGiveView)o).DesName;
        }
        static void set_DesName_2(ref object o, object v)
        {
            ((FriendGiveView)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesInfo_3(ref object o)
        {
            return ((FriendGiveView)o).DesInfo;
        }
        static void set_DesInfo_3(ref object o, object v)
        {
            ((FriendGiveView)o).DesInfo = (UnityEngine.UI.Text)v;
        }
        static object get_BagCurPage_4(ref object o)
        {
            // The int is boxed on return, so the caller holds a copy, and changing that copy does
            // not touch the field.
            return ((FriendGiveView)o).BagCurPage;
        }
        /// <summary>
        /// Unboxing needs v to be a boxed Int32. Null throws NullReferenceException, and a boxed
        /// long or short throws InvalidCastException.
        /// </summary>
        static void set_BagCurPage_4(ref object o, object v)
        {
            ((FriendGiveView)o).BagCurPage = (System.Int32)v;
        }
        static object get_BagMaxPage_5(ref object o)
        {
            return ((FriendGiveView)o).BagMaxPage;
        }
        /// <summary>
        /// The same unboxing rule as BagCurPage applies: only a boxed Int32 is accepted.
        /// </summary>
        static void set_BagMaxPage_5(ref object o, object v)
        {
            ((FriendGiveView)o).BagMaxPage = (System.Int32)v;
        }
        static object get_TabList_6(ref object o)
        {
            // Returns the list itself, not a copy, so interpreted code that adds or removes
            // entries changes the view's own list.
            return ((FriendGiveView)o).TabList;
        }
        /// <summary>
        /// Replaces the whole list reference. The cast needs exactly List&lt;GameObject&gt;, or
        /// null.
        /// </summary>
        static void set_TabList_6(ref object o, object v)
        {
            ((FriendGiveView)o).TabList = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_DesTips_7(ref object o)
        {
            return ((FriendGiveView)o).DesTips;
        }
        static void set_DesTips_7(ref object o, object v)
        {
            ((FriendGiveView)o).DesTips = (UnityEngine.UI.Text)v;
        }
        static object get_BtnGive_8(ref object o)
        {
            return ((FriendGiveView)o).BtnGive;
        }
        /// <summary>
        /// Assigning null is allowed and clears the reference to the give button object.
        /// </summary>
        static void set_BtnGive_8(ref object o, object v)
        {
            ((FriendGiveView)o).BtnGive = (UnityEngine.GameObject)v;
        }


    }
}
