/*
 * Registers direct accessors for the fields of the SettingRole component, so that scripts run by
 * the ILRuntime interpreter can read and write them through typed casts instead of reflection.
 * Register looks up each field by name and hands the AppDomain a getter and a setter delegate for
 * it. Each delegate unboxes the instance argument to SettingRole and reads or assigns a single
 * field. The private static accessors keep no state of their own. They act only on the object the
 * runtime passes in, so nothing here depends on call order beyond Register running first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

using UnityEngine.UI;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds one getter/setter pair per bound field of SettingRole, 25 pairs in all. The numeric
    /// suffix on each accessor name matches the order in which Register binds it, from 0 for
    /// InputField to 24 for BtnNo.
    /// </summary>
    internal unsafe class SettingRole_Binding
    {
        /// <summary>
        /// Binds the accessors only to the AppDomain passed in, so each domain that should use them
        /// needs its own call. The body repeats one pattern: look up a FieldInfo, then register its
        /// getter and its setter against that same FieldInfo.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits each lookup to fields declared on SettingRole itself, so a field
            // inherited from a base class would not be found by this name. NonPublic widens the
            // search to non-public declared fields as well as public ones.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // All lookups below run against this one Type object, so every field name must exist
            // on SettingRole as spelled.
            Type type = typeof(global::SettingRole);
            // The field variable is reused for each lookup. Each getter/setter pair must be
            // registered before the next GetField call overwrites it, or the delegates would be
            // attached to the wrong FieldInfo.
            field = type.GetField("InputField", flag);
            // Registering both directions lets interpreted code read and also assign the field.
            // The same FieldInfo ties the pair together.
            app.RegisterCLRFieldGetter(field, get_InputField_0);
            app.RegisterCLRFieldSetter(field, set_InputField_0);
            field = type.GetField("ObjPanelInfo", flag);
            app.RegisterCLRFieldGetter(field, get_ObjPanelInfo_1);
            app.RegisterCLRFieldSetter(field, set_ObjPanelInfo_1);
            field = type.GetField("ObjPanelSelectIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ObjPanelSelectIcon_2);
            app.RegisterCLRFieldSetter(field, set_ObjPanelSelectIcon_2);
            field = type.GetField("ObjSelectIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelectIcon_3);
            app.RegisterCLRFieldSetter(field, set_ObjSelectIcon_3);
            // ItemsIcon is a list, so its getter hands out the list object itself rather than a
            // copy of its contents.
            field = type.GetField("ItemsIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ItemsIcon_4);
            app.RegisterCLRFieldSetter(field, set_ItemsIcon_4);
            field = type.GetField("DesInputTip", flag);
            app.RegisterCLRFieldGetter(field, get_DesInputTip_5);
            app.RegisterCLRFieldSetter(field, set_DesInputTip_5);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_6);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_6);
            field = type.GetField("DesNick", flag);
            app.RegisterCLRFieldGetter(field, get_DesNick_7);
            app.RegisterCLRFieldSetter(field, set_DesNick_7);
            field = type.GetField("DesId", flag);
            app.RegisterCLRFieldGetter(field, get_DesId_8);
            app.RegisterCLRFieldSetter(field, set_DesId_8);
            field = type.GetField("DesLv", flag);
            app.RegisterCLRFieldGetter(field, get_DesLv_9);
            app.RegisterCLRFieldSetter(field, set_DesLv_9);
            field = type.GetField("DesExp", flag);
            app.RegisterCLRFieldGetter(field, get_DesExp_10);
            app.RegisterCLRFieldSetter(field, set_DesExp_10);
            field = type.GetField("SliderExp", flag);
            app.RegisterCLRFieldGetter(field, get_SliderExp_11);
            app.RegisterCLRFieldSetter(field, set_SliderExp_11);
            field = type.GetField("DesTip", flag);
            app.RegisterCLRFieldGetter(field, get_DesTip_12);
            app.RegisterCLRFieldSetter(field, set_DesTip_12);
            field = type.GetField("DesInfo1", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo1_13);
            app.RegisterCLRFieldSetter(field, set_DesInfo1_13);
            field = type.GetField("DesInfo2", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo2_14);
            app.RegisterCLRFieldSetter(field, set_DesInfo2_14);
            field = type.GetField("DesInfo3", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo3_15);
            app.RegisterCLRFieldSetter(field, set_DesInfo3_15);
            field = type.GetField("DesInfo4", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo4_16);
            app.RegisterCLRFieldSetter(field, set_DesInfo4_16);
            field = type.GetField("DesInfo5", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo5_17);
            app.RegisterCLRFieldSetter(field, set_DesInfo5_17);
            // LvRaces, ImageRadials, ObjTipSelect and BtnOpenRace are all bound as whole List
            // fields, not as single elements. Element access then goes through the list object
            // returned by the getter.
            field = type.GetField("LvRaces", flag);
            app.RegisterCLRFieldGetter(field, get_LvRaces_18);
            app.RegisterCLRFieldSetter(field, set_LvRaces_18);
            field = type.GetField("ImageRadials", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRadials_19);
            app.RegisterCLRFieldSetter(field, set_ImageRadials_19);
            field = type.GetField("ObjTipSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipSelect_20);
            app.RegisterCLRFieldSetter(field, set_ObjTipSelect_20);
            field = type.GetField("BtnOpenRace", flag);
            app.RegisterCLRFieldGetter(field, get_BtnOpenRace_21);
            app.RegisterCLRFieldSetter(field, set_BtnOpenRace_21);
            field = type.GetField("BtnIcon", flag);
            app.RegisterCLRFieldGetter(field, get_BtnIcon_22);
            app.RegisterCLRFieldSetter(field, set_BtnIcon_22);
            field = type.GetField("BtnYes", flag);
            app.RegisterCLRFieldGetter(field, get_BtnYes_23);
            app.RegisterCLRFieldSetter(field, set_BtnYes_23);
            // BtnNo is the last pair. Its suffix 24 confirms the 25 bindings counted from 0.
            field = type.GetField("BtnNo", flag);
            app.RegisterCLRFieldGetter(field, get_BtnNo_24);
            app.RegisterCLRFieldSetter(field, set_BtnNo_24);
        }



        /// <summary>
        /// The cast on o throws InvalidCastException if the object is not a SettingRole. If o is
        /// null, the cast yields null and the field read throws NullReferenceException. The field's
        /// type is a reference type, so the value is returned as object with no boxing. o is only
        /// read, never reassigned, even though it comes in by ref.
        /// </summary>
        static object get_InputField_0(ref object o)
        {
            return ((global::SettingRole)o).InputField;
        }
        /// <summary>
        /// A null v passes the cast and clears the field. A v of any type that is not assignable to
        /// InputField throws InvalidCastException before anything is written, so the field is left
        /// unchanged on failure.
        /// </summary>
        static void set_InputField_0(ref object o, object v)
        {
            ((global::SettingRole)o).InputField = (UnityEngine.UI.InputField)v;
        }
        static object get_ObjPanelInfo_1(ref object o)
        {
            return ((global::SettingRole)o).ObjPanelInfo;
        }
        static void set_ObjPanelInfo_1(ref object o, object v)
        {
            ((global::SettingRole)o).ObjPanelInfo = (UnityEngine.GameObject)v;
        }
        static object get_ObjPanelSelectIcon_2(ref object o)
        {
            return ((global::SettingRole)o).ObjPanelSelectIcon;
        }
        static void set_ObjPanelSelectIcon_2(ref object o, object v)
        {
            ((global::SettingRole)o).ObjPanelSelectIcon = (UnityEngine.GameObject)v;
        }
        static object get_ObjSelectIcon_3(ref object o)
        {
            return ((global::SettingRole)o).ObjSelectIcon;
        }
        static void set_ObjSelectIcon_3(ref object o, object v)
        {
            ((global::SettingRole)o).ObjSelectIcon = (UnityEngine.GameObject)v;
        }
        static object get_ItemsIcon_4(ref object o)
        {
            return ((global::SettingRole)o).ItemsIcon;
        }
        /// <summary>
        /// The cast requires an object that really is a List&lt;UiSlot&gt;, because generic lists
        /// are invariant. For example, a List&lt;UnityEngine.UI.Text&gt; passed as v throws
        /// InvalidCastException even if its items could be converted. The assignment replaces the
        /// list reference and does not merge items into the existing list.
        /// </summary>
        static void set_ItemsIcon_4(ref object o, object v)
        {
            ((global::SettingRole)o).ItemsIcon = (System.Collections.Generic.List<UiSlot>)v;
        }
        static object get_DesInputTip_5(ref object o)
        {
            return ((global::SettingRole)o).DesInputTip;
        }
        static void set_DesInputTip_5(ref object o, object v)
        {
            ((global::SettingRole)o).DesInputTip = (UnityEngine.UI.Text)v;
        }
        static object get_ImageIcon_6(ref object o)
        {
            return ((global::SettingRole)o).ImageIcon;
        }
        static void set_ImageIcon_6(ref object o, object v)
        {
            ((global::SettingRole)o).ImageIcon = (UnityEngine.UI.Image)v;
        }
        static object get_DesNick_7(ref object o)
        {
            return ((global::SettingRole)o).DesNick;
        }
        static void set_DesNick_7(ref object o, object v)
        {
            ((global::SettingRole)o).DesNick = (UnityEngine.UI.Text)v;
        }
        static object get_DesId_8(ref object o)
        {
            return ((global::SettingRole)o).DesId;
        }
        static void set_DesId_8(ref object o, object v)
        {
            ((global::SettingRole)o).DesId = (UnityEngine.UI.Text)v;
        }
        static object get_DesLv_9(ref object o)
        {
            return ((global::SettingRole)o).DesLv;
        }
        static void set_DesLv_9(ref object o, object v)
        {
            ((global::SettingRole)o).DesLv = (UnityEngine.UI.Text)v;
        }
        static object get_DesExp_10(ref object o)
        {
            return ((global::SettingRole)o).DesExp;
        }
        static void set_DesExp_10(ref object o, object v)
        {
            ((global::SettingRole)o).DesExp = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// SliderExp returns the Slider component reference. Interpreted code changing the slider's
        /// properties through it acts on the same component the SettingRole instance holds.
        /// </summary>
        static object get_SliderExp_11(ref object o)
        {
            return ((global::SettingRole)o).SliderExp;
        }
        static void set_SliderExp_11(ref object o, object v)
        {
            ((global::SettingRole)o).SliderExp = (UnityEngine.UI.Slider)v;
        }
        static object get_DesTip_12(ref object o)
        {
            return ((global::SettingRole)o).DesTip;
        }
        static void set_DesTip_12(ref object o, object v)
        {
            ((global::SettingRole)o).DesTip = (UnityEngine.UI.Text)v;
        }
        static object get_DesInfo1_13(ref object o)
        {
            return ((global::SettingRole)o).DesInfo1;
        }
        static void set_DesInfo1_13(ref object o, object v)
        {
            ((global::SettingRole)o).DesInfo1 = (UnityEngine.UI.Text)v;
        }
        static object get_DesInfo2_14(ref object o)
        {
            return ((global::SettingRole)o).DesInfo2;
        }
        static void set_DesInfo2_14(ref object o, object v)
        {
            ((global::SettingRole)o).DesInfo2 = (UnityEngine.UI.Text)v;
        }
        static object get_DesInfo3_15(ref object o)
        {
            return ((global::SettingRole)o).DesInfo3;
        }
        static void set_DesInfo3_15(ref object o, object v)
        {
            ((global::SettingRole)o).DesInfo3 = (UnityEngine.UI.Text)v;
        }
        static object get_DesInfo4_16(ref object o)
        {
            return ((global::SettingRole)o).DesInfo4;
        }
        static void set_DesInfo4_16(ref object o, object v)
        {
            ((global::SettingRole)o).DesInfo4 = (UnityEngine.UI.Text)v;
        }
        static object get_DesInfo5_17(ref object o)
        {
            return ((global::SettingRole)o).DesInfo5;
        }
        static void set_DesInfo5_17(ref object o, object v)
        {
            ((global::SettingRole)o).DesInfo5 = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// The returned list is the same instance stored on the component. Adding or removing items
        /// through it from interpreted code changes what SettingRole sees, without calling the
        /// setter.
        /// </summary>
        static object get_LvRaces_18(ref object o)
        {
            return ((global::SettingRole)o).LvRaces;
        }
        /// <summary>
        /// Assigning here swaps in a new list object. Any reference interpreted code obtained
        /// earlier from the getter keeps pointing at the old list.
        /// </summary>
        static void set_LvRaces_18(ref object o, object v)
        {
            ((global::SettingRole)o).LvRaces = (System.Collections.Generic.List<UnityEngine.UI.Text>)v;
        }
        static object get_ImageRadials_19(ref object o)
        {
            return ((global::SettingRole)o).ImageRadials;
        }
        static void set_ImageRadials_19(ref object o, object v)
        {
            ((global::SettingRole)o).ImageRadials = (System.Collections.Generic.List<UnityEngine.UI.Image>)v;
        }
        static object get_ObjTipSelect_20(ref object o)
        {
            return ((global::SettingRole)o).ObjTipSelect;
        }
        static void set_ObjTipSelect_20(ref object o, object v)
        {
            ((global::SettingRole)o).ObjTipSelect = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_BtnOpenRace_21(ref object o)
        {
            return ((global::SettingRole)o).BtnOpenRace;
        }
        static void set_BtnOpenRace_21(ref object o, object v)
        {
            ((global::SettingRole)o).BtnOpenRace = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static object get_BtnIcon_22(ref object o)
        {
            return ((global::SettingRole)o).BtnIcon;
        }
        static void set_BtnIcon_22(ref object o, object v)
        {
            ((global::SettingRole)o).BtnIcon = (UnityEngine.GameObject)v;
        }
        static object get_BtnYes_23(ref object o)
        {
            return ((global::SettingRole)o).BtnYes;
        }
        static void set_BtnYes_23(ref object o, object v)
        {
            ((global::SettingRole)o).BtnYes = (UnityEngine.GameObject)v;
        }
        static object get_BtnNo_24(ref object o)
        {
            return ((global::SettingRole)o).BtnNo;
        }
        /// <summary>
        /// This is the final setter. Like the others it casts before assigning, so a wrong-typed
        /// value leaves BtnNo untouched.
        /// </summary>
        static void set_BtnNo_24(ref object o, object v)
        {
            ((global::SettingRole)o).BtnNo = (UnityEngine.GameObject)v;
        }
    }
}
