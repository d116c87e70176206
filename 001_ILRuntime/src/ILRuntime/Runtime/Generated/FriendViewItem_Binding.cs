/*
 * Lets the ILRuntime interpreter read and write the public fields of the native FriendViewItem
 * type through direct, typed code rather than reflection on each access. Each field has a pair of
 * static methods. The getter casts the boxed instance to FriendViewItem and returns the field as
 * an object. The setter casts the instance and the incoming value to the field's declared Unity
 * type before assigning. Register resolves every field by name once through reflection and hands
 * each getter and setter pair to the AppDomain, keyed by that FieldInfo, so interpreted code
 * touching these fields is routed here.
 */
using System;

namespace ILRuntime.Runtime.Generated
{
    unsafe class FriendViewItem_Binding
    {
        /// <summary>
        /// The instance arrives as a plain object, and the cast is the only type check. A
        /// non-FriendViewItem argument throws InvalidCastException. A null argument passes the cast
        /// but throws NullReferenceException on the field read. The same holds for every getter
        /// below.
        /// </summary>
        static object get_BtnGive_0(ref object o)
        {
            return ((global::FriendViewItem)o).BtnGive;
        }

        /// <summary>
        /// The value is cast to Button before assignment. A null value stores null. A value of any
        /// other type throws InvalidCastException before the field is written, so the field keeps
        /// its old value. Every setter below follows this pattern with its own field type.
        /// </summary>
        static void set_BtnGive_0(ref object o, object v)
        {
            ((global::FriendViewItem)o).BtnGive = (UnityEngine.UI.Button)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_BtnGive_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_BtnGive_0;

        /// <summary>
        /// Getter and setter names carry a running index (0 to 14) that matches the order of the
        /// registration blocks in Register. A new field added here needs a new pair with the next
        /// index and a matching block there.
        /// </summary>
        static object get_BtnAllowFriend_1(ref object o)
        {
            return ((global::FriendViewItem)o).BtnAllowFriend;
        }

        static void set_BtnAllowFriend_1(ref object o, object v)
        {
            ((global::FriendViewItem)o).BtnAllowFriend = (UnityEngine.UI.Button)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_BtnAllowFriend_1;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_BtnAllowFriend_1;

        static object get_BtnGetReward_2(ref object o)
        {
            return ((global::FriendViewItem)o).BtnGetReward;
        }

        static void set_BtnGetReward_2(ref object o, object v)
        {
            ((global::FriendViewItem)o).BtnGetReward = (UnityEngine.UI.Button)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_BtnGetReward_2;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_BtnGetReward_2;

        static object get_BtnTip_3(ref object o)
        {
            return ((global::FriendViewItem)o).BtnTip;
        }

        static void set_BtnTip_3(ref object o, object v)
        {
            ((global::FriendViewItem)o).BtnTip = (UnityEngine.UI.Button)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_BtnTip_3;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_BtnTip_3;

        static object get_BtnAddFriend_4(ref object o)
        {
            return ((global::FriendViewItem)o).BtnAddFriend;
        }

        static void set_BtnAddFriend_4(ref object o, object v)
        {
            ((global::FriendViewItem)o).BtnAddFriend = (UnityEngine.UI.Button)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_BtnAddFriend_4;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_BtnAddFriend_4;

        /// <summary>
        /// Unlike the button fields above, PanelFriend is a GameObject, so its setter casts to
        /// GameObject. If a field's declared type changes, the cast in its setter must change to
        /// match, or every interpreted write throws InvalidCastException.
        /// </summary>
        static object get_PanelFriend_5(ref object o)
        {
            return ((global::FriendViewItem)o).PanelFriend;
        }

        static void set_PanelFriend_5(ref object o, object v)
        {
            ((global::FriendViewItem)o).PanelFriend = (UnityEngine.GameObject)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_PanelFriend_5;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_PanelFriend_5;

        /// <summary>
        /// The name PanelPanelStranger, with its repeated word, is the exact field name. The string
        /// passed to GetField in Register must match it character for character.
        /// </summary>
        static object get_PanelPanelStranger_6(ref object o)
        {
            return ((global::FriendViewItem)o).PanelPanelStranger;
        }

        static void set_PanelPanelStranger_6(ref object o, object v)
        {
            ((global::FriendViewItem)o).PanelPanelStranger = (UnityEngine.GameObject)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_PanelPanelStranger_6;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_PanelPanelStranger_6;

        static object get_ObjFrameStranger_7(ref object o)
        {
            return ((global::FriendViewItem)o).ObjFrameStranger;
        }

        static void set_ObjFrameStranger_7(ref object o, object v)
        {
            ((global::FriendViewItem)o).ObjFrameStranger = (UnityEngine.GameObject)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_ObjFrameStranger_7;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_ObjFrameStranger_7;

        static object get_ObjFrameFriend_8(ref object o)
        {
            return ((global::FriendViewItem)o).ObjFrameFriend;
        }

        static void set_ObjFrameFriend_8(ref object o, object v)
        {
            ((global::FriendViewItem)o).ObjFrameFriend = (UnityEngine.GameObject)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_ObjFrameFriend_8;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_ObjFrameFriend_8;

        static object get_BtnDel_9(ref object o)
        {
            return ((global::FriendViewItem)o).BtnDel;
        }

        static void set_BtnDel_9(ref object o, object v)
        {
            ((global::FriendViewItem)o).BtnDel = (UnityEngine.UI.Button)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_BtnDel_9;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_BtnDel_9;

        /// <summary>
        /// BtnRequesting is typed as a GameObject, not a Button, despite its prefix, so its setter
        /// casts to GameObject. Assigning a Button component from interpreted code would fail the
        /// cast.
        /// </summary>
        static object get_BtnRequesting_10(ref object o)
        {
            return ((global::FriendViewItem)o).BtnRequesting;
        }

        static void set_BtnRequesting_10(ref object o, object v)
        {
            ((global::FriendViewItem)o).BtnRequesting = (UnityEngine.GameObject)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_BtnRequesting_10;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_BtnRequesting_10;

        /// <summary>
        /// DesName, DesLv and DesFriend are Text fields and Icon is an Image field. Each setter
        /// casts to that exact UI type.
        /// </summary>
        static object get_DesName_11(ref object o)
        {
            return ((global::FriendViewItem)o).DesName;
        }

        static void set_DesName_11(ref object o, object v)
        {
            ((global::FriendViewItem)o).DesName = (UnityEngine.UI.Text)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_DesName_11;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_DesName_11;

        static object get_DesLv_12(ref object o)
        {
            return ((global::FriendViewItem)o).DesLv;
        }

        static void set_DesLv_12(ref object o, object v)
        {
            ((global::FriendViewItem)o).DesLv = (UnityEngine.UI.Text)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_DesLv_12;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_DesLv_12;

        static object get_Icon_13(ref object o)
        {
            return ((global::FriendViewItem)o).Icon;
        }

        static void set_Icon_13(ref object o, object v)
        {
            ((global::FriendViewItem)o).Icon = (UnityEngine.UI.Image)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_Icon_13;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_Icon_13;

        static object get_DesFriend_14(ref object o)
        {
            return ((global::FriendViewItem)o).DesFriend;
        }

        static void set_DesFriend_14(ref object o, object v)
        {
            ((global::FriendViewItem)o).DesFriend = (UnityEngine.UI.Text)v;
        }
       static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate s_get_DesFriend_14;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate s_set_DesFriend_14;

      
       /// <summary>
       /// Must be called on the AppDomain before interpreted code reads or writes these fields,
       /// since the delegates only become available to the interpreter through the Register calls
       /// below. Each FieldInfo is looked up once here, not on every access.
       /// </summary>
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public plus Instance and Static covers both instance and static public fields.
            // DeclaredOnly limits the lookup to fields declared on FriendViewItem itself, so a
            // field inherited from a base class would not be found. GetField returns null when no
            // field matches the string, for example after a rename.
            var flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type[] args;
            // All lookups below are made against this one Type. A field moved to a base class or
            // another type would not be resolved here.
            Type type = typeof(global::FriendViewItem);
			
            // Each block reuses the field variable. The getter and setter are both registered
            // against the same FieldInfo before the variable is overwritten by the next lookup.
            // For example, "BtnGive" resolves the BtnGive field and binds get_BtnGive_0 and
            // set_BtnGive_0 to it.
            field = type.GetField("BtnGive", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGive_0);
            app.RegisterCLRFieldSetter(field, set_BtnGive_0);
            field = type.GetField("BtnAllowFriend", flag);
            app.RegisterCLRFieldGetter(field, get_BtnAllowFriend_1);
            app.RegisterCLRFieldSetter(field, set_BtnAllowFriend_1);
            field = type.GetField("BtnGetReward", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGetReward_2);
            app.RegisterCLRFieldSetter(field, set_BtnGetReward_2);
            field = type.GetField("BtnTip", flag);
            app.RegisterCLRFieldGetter(field, get_BtnTip_3);
            app.RegisterCLRFieldSetter(field, set_BtnTip_3);
            field = type.GetField("BtnAddFriend", flag);
            app.RegisterCLRFieldGetter(field, get_BtnAddFriend_4);
            app.RegisterCLRFieldSetter(field, set_BtnAddFriend_4);
            // From here the types vary: PanelFriend, PanelPanelStranger, ObjFrameStranger,
            // ObjFrameFriend and BtnRequesting are GameObject fields. Registration is identical,
            // since only the accessor bodies depend on the field type.
            field = type.GetField("PanelFriend", flag);
            app.RegisterCLRFieldGetter(field, get_PanelFriend_5);
            app.RegisterCLRFieldSetter(field, set_PanelFriend_5);
            field = type.GetField("PanelPanelStranger", flag);
            app.RegisterCLRFieldGetter(field, get_PanelPanelStranger_6);
            app.RegisterCLRFieldSetter(field, set_PanelPanelStranger_6);
            field = type.GetField("ObjFrameStranger", flag);
            app.RegisterCLRFieldGetter(field, get_ObjFrameStranger_7);
            app.RegisterCLRFieldSetter(field, set_ObjFrameStranger_7);
            field = type.GetField("ObjFrameFriend", flag);
            app.RegisterCLRFieldGetter(field, get_ObjFrameFriend_8);
            app.RegisterCLRFieldSetter(field, set_ObjFrameFriend_8);
            field = type.GetField("BtnDel", flag);
            app.RegisterCLRFieldGetter(field, get_BtnDel_9);
            app.RegisterCLRFieldSetter(field, set_BtnDel_9);
            field = type.GetField("BtnRequesting", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRequesting_10);
            app.RegisterCLRFieldSetter(field, set_BtnRequesting_10);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_11);
            app.RegisterCLRFieldSetter(field, set_DesName_11);
            field = type.GetField("DesLv", flag);
            app.RegisterCLRFieldGetter(field, get_DesLv_12);
            app.RegisterCLRFieldSetter(field, set_DesLv_12);
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_13);
            app.RegisterCLRFieldSetter(field, set_Icon_13);
            // The last of the 15 getter and setter pairs, index 14.
            field = type.GetField("DesFriend", flag);
            app.RegisterCLRFieldGetter(field, get_DesFriend_14);
            app.RegisterCLRFieldSetter(field, set_DesFriend_14);


        }
    }
}
