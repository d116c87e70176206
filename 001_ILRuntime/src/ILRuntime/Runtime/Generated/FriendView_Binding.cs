/*
 * Exposes the eight fields of the host FriendView class to interpreted code as getter and setter
 * delegates registered on the AppDomain. Register finds each field by name and pairs it with one
 * static getter and one static setter. The getters cast the by-reference object to FriendView and
 * return the field's current value. The setters cast the incoming value to the field's declared
 * type and assign it. Reads and writes from interpreted code then go through these delegates
 * instead of reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace ILRuntime.Runtime.Generated
{
    unsafe class FriendView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to fields declared on FriendView, not its base
            // classes.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Instance
                | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(FriendView);

            // StateToggles and Items are list fields, and their getters hand back the live list
            // references.
            field = type.GetField("StateToggles", flag);
            app.RegisterCLRFieldGetter(field, get_StateToggles_0);
            app.RegisterCLRFieldSetter(field, set_StateToggles_0);
            field = type.GetField("InputField", flag);
            app.RegisterCLRFieldGetter(field, get_InputField_1);
            app.RegisterCLRFieldSetter(field, set_InputField_1);
            field = type.GetField("ObjCheckFriend", flag);
            app.RegisterCLRFieldGetter(field, get_ObjCheckFriend_2);
            app.RegisterCLRFieldSetter(field, set_ObjCheckFriend_2);
            field = type.GetField("BtnGetAllRewards", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGetAllRewards_3);
            app.RegisterCLRFieldSetter(field, set_BtnGetAllRewards_3);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_4);
            app.RegisterCLRFieldSetter(field, set_Items_4);
            field = type.GetField("DesFriendCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesFriendCount_5);
            app.RegisterCLRFieldSetter(field, set_DesFriendCount_5);
            field = type.GetField("BtnFindFreind", flag);
            app.RegisterCLRFieldGetter(field, get_BtnFindFreind_6);
            app.RegisterCLRFieldSetter(field, set_BtnFindFreind_6);
            field = type.GetField("BtnTest", flag);
            app.RegisterCLRFieldGetter(field, get_BtnTest_7);
            app.RegisterCLRFieldSetter(field, set_BtnTest_7);
        }



        static object get_StateToggles_0(ref object o)
        {
            // The returned list is the field's own instance, so changes made through it are seen
            // by FriendView.
            return ((FriendView)o).StateToggles;
        }
        static void set_StateToggles_0(ref object o, object v)
        {
            ((FriendView)o).StateToggles = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_InputField_1(ref object o)
        {
            return ((FriendView)o).InputField;
        }
        /// <summary>
        /// Only a UnityEngine.UI.InputField or null passes this cast; other component types throw
        /// InvalidCastException.
        /// </summary>
        static void set_InputField_1(ref object o, object v)
        {
            ((FriendView)o).InputField = (UnityEngine.UI.InputField)v;
        }
        static object get_ObjCheckFriend_2(ref object o)
        {
            return ((FriendView)o).ObjCheckFriend;
        }
        static void set_ObjCheckFriend_2(ref object o, object v)
        {
            ((FriendView)o).ObjCheckFriend = (UnityEngine.GameObject)v;
        }
        static object get_BtnGetAllRewards_3(ref object o)
        {
            return ((FriendView)o).BtnGetAllRewards;
        }
        static void set_BtnGetAllRewards_3(ref object o, object v)
        {
            ((FriendView)o).BtnGetAllRewards = (UnityEngine.GameObject)v;
        }
        static object get_Items_4(ref object o)
        {
            // o has to be a FriendView, or the cast throws InvalidCastException.
            return ((FriendView)o).Items;
        }
        /// <summary>
        /// Items must be exactly List&lt;FriendViewItem&gt;. A list with any other element type is
        /// a different type and throws InvalidCastException.
        /// </summary>
        static void set_Items_4(ref object o, object v)
        {
            ((FriendView)o).Items = (System.Collections.Generic.List<FriendViewItem>)v;
        }
        static object get_DesFriendCount_5(ref object o)
        {
            return ((FriendView)o).DesFriendCount;
        }
        static void set_DesFriendCount_5(ref object o, object v)
        {
            ((FriendView)o).DesFriendCount = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// BtnFindFreind is read under that exact name, matching the string given to GetField in
        /// Register.
        /// </summary>
        static object get_BtnFindFreind_6(ref object o)
        {
            return ((FriendView)o).BtnFindFreind;
        }
        static void set_BtnFindFreind_6(ref object o, object v)
        {
            ((FriendView)o).BtnFindFreind = (UnityEngine.GameObject)v;
        }
        static object get_BtnTest_7(ref object o)
        {
            return ((FriendView)o).BtnTest;
        }
        /// <summary>
        /// Assigning null is allowed and clears the reference; a component instead of a GameObject
        /// throws InvalidCastException.
        /// </summary>
        static void set_BtnTest_7(ref object o, object v)
        {
            ((FriendView)o).BtnTest = (UnityEngine.GameObject)v;
        }
    }
}
