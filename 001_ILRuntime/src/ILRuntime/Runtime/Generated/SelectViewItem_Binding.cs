/*
 * Exposes the fourteen public fields of SelectViewItem to the ILRuntime interpreter as pairs of
 * static accessor methods. Register is called with the AppDomain and, for each field, looks up its
 * FieldInfo by name through reflection. It then hands the AppDomain a getter and a setter bound to
 * that FieldInfo, so field reads and writes from script code can be served by these methods. Each
 * getter casts the boxed instance and returns the field as object. Each setter casts both the
 * instance and the new value to their CLR types before assigning.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SelectViewItem_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate haveDataGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate haveDataSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate imageIconGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate imageIconSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate imageRareGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate imageRareSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate frameGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate frameSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate imageTypeGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate imageTypeSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desDefGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desDefSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desSpdGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desSpdSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desMagGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desMagSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desNameGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desNameSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desSkillGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desSkillSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objAtkGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objAtkSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objHpGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objHpSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desAtkGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desAtkSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objHaveEquipGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objHaveEquipSetter;


        /// <summary>
        /// The delegates can serve field accesses only after this has run. The numeric suffix on
        /// each accessor counts the fields in registration order, so HaveData uses _0 and
        /// ObjHaveEquip uses _13.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on SelectViewItem itself, so an
            // inherited field is not found and GetField returns null. Public excludes private and
            // internal fields, while Instance and Static together let either kind match.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SelectViewItem);

            // Getter and setter are registered against the same FieldInfo, so the two
            // registrations for a name belong together when a field is added, renamed or removed.
            field = type.GetField("HaveData", flag);
            app.RegisterCLRFieldGetter(field, get_HaveData_0);
            app.RegisterCLRFieldSetter(field, set_HaveData_0);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_1);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_1);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_2);
            app.RegisterCLRFieldSetter(field, set_ImageRare_2);
            field = type.GetField("Frame", flag);
            app.RegisterCLRFieldGetter(field, get_Frame_3);
            app.RegisterCLRFieldSetter(field, set_Frame_3);
            field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_4);
            app.RegisterCLRFieldSetter(field, set_ImageType_4);
            field = type.GetField("DesDef", flag);
            app.RegisterCLRFieldGetter(field, get_DesDef_5);
            app.RegisterCLRFieldSetter(field, set_DesDef_5);
            field = type.GetField("DesSpd", flag);
            app.RegisterCLRFieldGetter(field, get_DesSpd_6);
            app.RegisterCLRFieldSetter(field, set_DesSpd_6);
            field = type.GetField("DesMag", flag);
            app.RegisterCLRFieldGetter(field, get_DesMag_7);
            app.RegisterCLRFieldSetter(field, set_DesMag_7);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_8);
            app.RegisterCLRFieldSetter(field, set_DesName_8);
            field = type.GetField("DesSkill", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkill_9);
            app.RegisterCLRFieldSetter(field, set_DesSkill_9);
            field = type.GetField("ObjAtk", flag);
            app.RegisterCLRFieldGetter(field, get_ObjAtk_10);
            app.RegisterCLRFieldSetter(field, set_ObjAtk_10);
            field = type.GetField("ObjHp", flag);
            app.RegisterCLRFieldGetter(field, get_ObjHp_11);
            app.RegisterCLRFieldSetter(field, set_ObjHp_11);
            field = type.GetField("DesAtk", flag);
            app.RegisterCLRFieldGetter(field, get_DesAtk_12);
            app.RegisterCLRFieldSetter(field, set_DesAtk_12);
            field = type.GetField("ObjHaveEquip", flag);
            app.RegisterCLRFieldGetter(field, get_ObjHaveEquip_13);
            app.RegisterCLRFieldSetter(field, set_ObjHaveEquip_13);


        }



        /// <summary>
        /// The cast throws InvalidCastException if o is not a SelectViewItem, and reading the field
        /// throws NullReferenceException if o is null. The bool comes back boxed as object.
        /// </summary>
        static object get_HaveData_0(ref object o)
        {
            return ((global::SelectViewItem)o).HaveData;
        }
        /// <summary>
        /// Unboxing with (System.Boolean)v needs v to be a boxed bool. A null v throws
        /// NullReferenceException, and a boxed int such as 1 throws InvalidCastException rather
        /// than being converted to true.
        /// </summary>
        static void set_HaveData_0(ref object o, object v)
        {
            ((global::SelectViewItem)o).HaveData = (System.Boolean)v;
        }
        static object get_ImageIcon_1(ref object o)
        {
            return ((global::SelectViewItem)o).ImageIcon;
        }
        /// <summary>
        /// Unlike the bool setter, this one accepts a null v and clears the reference, because
        /// casting null to a reference type succeeds. Assigning through the cast compiles only
        /// because SelectViewItem is a reference type, so the write reaches the object o refers to
        /// and o is never reassigned.
        /// </summary>
        static void set_ImageIcon_1(ref object o, object v)
        {
            ((global::SelectViewItem)o).ImageIcon = (UnityEngine.UI.Image)v;
        }
        /// <summary>
        /// ImageRare, Frame and ImageType follow the same pattern as ImageIcon, each typed as
        /// UnityEngine.UI.Image.
        /// </summary>
        static object get_ImageRare_2(ref object o)
        {
            return ((global::SelectViewItem)o).ImageRare;
        }
        static void set_ImageRare_2(ref object o, object v)
        {
            ((global::SelectViewItem)o).ImageRare = (UnityEngine.UI.Image)v;
        }
        static object get_Frame_3(ref object o)
        {
            return ((global::SelectViewItem)o).Frame;
        }
        /// <summary>
        /// A value that is a different Unity component, for example a Text, fails the Image cast
        /// with InvalidCastException instead of being stored.
        /// </summary>
        static void set_Frame_3(ref object o, object v)
        {
            ((global::SelectViewItem)o).Frame = (UnityEngine.UI.Image)v;
        }
        static object get_ImageType_4(ref object o)
        {
            return ((global::SelectViewItem)o).ImageType;
        }
        static void set_ImageType_4(ref object o, object v)
        {
            ((global::SelectViewItem)o).ImageType = (UnityEngine.UI.Image)v;
        }
        /// <summary>
        /// DesDef, DesSpd, DesMag, DesName, DesSkill and DesAtk are all UnityEngine.UI.Text fields,
        /// so their setters reject an Image or a GameObject with InvalidCastException.
        /// </summary>
        static object get_DesDef_5(ref object o)
        {
            return ((global::SelectViewItem)o).DesDef;
        }
        static void set_DesDef_5(ref object o, object v)
        {
            ((global::SelectViewItem)o).DesDef = (UnityEngine.UI.Text)v;
        }
        static object get_DesSpd_6(ref object o)
        {
            return ((global::SelectViewItem)o).DesSpd;
        }
        static void set_DesSpd_6(ref object o, object v)
        {
            ((global::SelectViewItem)o).DesSpd = (UnityEngine.UI.Text)v;
        }
        static object get_DesMag_7(ref object o)
        {
            return ((global::SelectViewItem)o).DesMag;
        }
        static void set_DesMag_7(ref object o, object v)
        {
            ((global::SelectViewItem)o).DesMag = (UnityEngine.UI.Text)v;
        }
        static object get_DesName_8(ref object o)
        {
            return ((global::SelectViewItem)o).DesName;
        }
        static void set_DesName_8(ref object o, object v)
        {
            ((global::SelectViewItem)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesSkill_9(ref object o)
        {
            return ((global::SelectViewItem)o).DesSkill;
        }
        static void set_DesSkill_9(ref object o, object v)
        {
            ((global::SelectViewItem)o).DesSkill = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// ObjAtk, ObjHp and ObjHaveEquip hold the GameObject itself rather than a component on it,
        /// so the setter needs the GameObject instance.
        /// </summary>
        static object get_ObjAtk_10(ref object o)
        {
            return ((global::SelectViewItem)o).ObjAtk;
        }
        /// <summary>
        /// Passing a component that sits on the wanted GameObject still fails the cast, since a
        /// component is not a GameObject.
        /// </summary>
        static void set_ObjAtk_10(ref object o, object v)
        {
            ((global::SelectViewItem)o).ObjAtk = (UnityEngine.GameObject)v;
        }
        static object get_ObjHp_11(ref object o)
        {
            return ((global::SelectViewItem)o).ObjHp;
        }
        static void set_ObjHp_11(ref object o, object v)
        {
            ((global::SelectViewItem)o).ObjHp = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// DesAtk is registered twelfth, after ObjAtk and ObjHp, which is why its suffix is 12 even
        /// though it is a Text field like the other Des fields.
        /// </summary>
        static object get_DesAtk_12(ref object o)
        {
            return ((global::SelectViewItem)o).DesAtk;
        }
        static void set_DesAtk_12(ref object o, object v)
        {
            ((global::SelectViewItem)o).DesAtk = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// ObjHaveEquip is the last registered field, so its pair carries the highest suffix, 13.
        /// </summary>
        static object get_ObjHaveEquip_13(ref object o)
        {
            return ((global::SelectViewItem)o).ObjHaveEquip;
        }
        static void set_ObjHaveEquip_13(ref object o, object v)
        {
            ((global::SelectViewItem)o).ObjHaveEquip = (UnityEngine.GameObject)v;
        }
    }
}
