using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Exposes the public fields of SettingView to hot-loaded scripts through direct delegates, so
    /// script code reads and writes them without going through reflection on every access.
    /// </summary>
    unsafe class SettingView_Binding
    {
        /// <summary>
        /// Must run before any script touches these fields; until then a field access from script
        /// code has no registered getter or setter to use.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means a field inherited from a base class is not found here, so
            // GetField returns null for it even if it is public on the parent.
            BindingFlags flag = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            // Declared but never assigned; nothing in this method needs it.
            Type[] args;
            Type type = typeof(SettingView);

            // GetField looks up by exact name, so renaming a field on SettingView without updating
            // this string leaves field null, and the registration that follows is then made
            // against null.
            field = type.GetField("ObjTipRole", flag);
            // Each field gets its getter and setter registered as a pair, so scripts can both read
            // and assign the same field.
            app.RegisterCLRFieldGetter(field, get_ObjTipRole_0);
            app.RegisterCLRFieldSetter(field, set_ObjTipRole_0);
            field = type.GetField("ObjTipEmail", flag);
            app.RegisterCLRFieldGetter(field, get_ObjTipEmail_1);
            app.RegisterCLRFieldSetter(field, set_ObjTipEmail_1);
            field = type.GetField("BtnClose", flag);
            app.RegisterCLRFieldGetter(field, get_BtnClose_2);
            app.RegisterCLRFieldSetter(field, set_BtnClose_2);
            field = type.GetField("BtnInfo", flag);
            app.RegisterCLRFieldGetter(field, get_BtnInfo_3);
            app.RegisterCLRFieldSetter(field, set_BtnInfo_3);
            field = type.GetField("BtnRole", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRole_4);
            app.RegisterCLRFieldSetter(field, set_BtnRole_4);
            field = type.GetField("BtnSetting", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSetting_5);
            app.RegisterCLRFieldSetter(field, set_BtnSetting_5);
            field = type.GetField("BtnEmail", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEmail_6);
            app.RegisterCLRFieldSetter(field, set_BtnEmail_6);
            field = type.GetField("BtnFeedback", flag);
            app.RegisterCLRFieldGetter(field, get_BtnFeedback_7);
            app.RegisterCLRFieldSetter(field, set_BtnFeedback_7);
            // From here on the fields are typed as SettingInfo, SettingRole, SettingEmail,
            // SettingFeedBack and SettingSubView rather than GameObject, and each setter casts to
            // its own type.
            field = type.GetField("SettingInfo", flag);
            app.RegisterCLRFieldGetter(field, get_SettingInfo_8);
            app.RegisterCLRFieldSetter(field, set_SettingInfo_8);
            field = type.GetField("SettingRole", flag);
            app.RegisterCLRFieldGetter(field, get_SettingRole_9);
            app.RegisterCLRFieldSetter(field, set_SettingRole_9);
            field = type.GetField("SettingEmail", flag);
            app.RegisterCLRFieldGetter(field, get_SettingEmail_10);
            app.RegisterCLRFieldSetter(field, set_SettingEmail_10);
            field = type.GetField("SettingFeedBack", flag);
            app.RegisterCLRFieldGetter(field, get_SettingFeedBack_11);
            app.RegisterCLRFieldSetter(field, set_SettingFeedBack_11);
            field = type.GetField("SettingSubView", flag);
            app.RegisterCLRFieldGetter(field, get_SettingSubView_12);
            app.RegisterCLRFieldSetter(field, set_SettingSubView_12);


        }


        /// <summary>
        /// The suffix number follows the order of registration in Register and keeps the names
        /// unique; it carries no meaning beyond that.
        /// </summary>
        static object get_ObjTipRole_0(ref object o)
        {
            // o arrives as object, so the cast throws InvalidCastException if the runtime passes
            // anything that is not a SettingView.
            return ((SettingView)o).ObjTipRole;
        }
        /// <summary>
        /// The cast to GameObject throws if a script assigns a value of another type; a null value
        /// passes through and clears the field.
        /// </summary>
        static void set_ObjTipRole_0(ref object o, object v)
        {
            ((SettingView)o).ObjTipRole = (UnityEngine.GameObject)v;
        }
        static object get_ObjTipEmail_1(ref object o)
        {
            return ((SettingView)o).ObjTipEmail;
        }
        static void set_ObjTipEmail_1(ref object o, object v)
        {
            ((SettingView)o).ObjTipEmail = (UnityEngine.GameObject)v;
        }
        static object get_BtnClose_2(ref object o)
        {
            return ((SettingView)o).BtnClose;
        }
        static void set_BtnClose_2(ref object o, object v)
        {
            ((SettingView)o).BtnClose = (UnityEngine.GameObject)v;
        }
        static object get_BtnInfo_3(ref object o)
        {
            return ((SettingView)o).BtnInfo;
        }
        static void set_BtnInfo_3(ref object o, object v)
        {
            ((SettingView)o).BtnInfo = (UnityEngine.GameObject)v;
        }
        static object get_BtnRole_4(ref object o)
        {
            return ((SettingView)o).BtnRole;
        }
        static void set_BtnRole_4(ref object o, object v)
        {
            ((SettingView)o).BtnRole = (UnityEngine.GameObject)v;
        }
        static object get_BtnSetting_5(ref object o)
        {
            return ((SettingView)o).BtnSetting;
        }
        static void set_BtnSetting_5(ref object o, object v)
        {
            ((SettingView)o).BtnSetting = (UnityEngine.GameObject)v;
        }
        static object get_BtnEmail_6(ref object o)
        {
            return ((SettingView)o).BtnEmail;
        }
        static void set_BtnEmail_6(ref object o, object v)
        {
            ((SettingView)o).BtnEmail = (UnityEngine.GameObject)v;
        }
        static object get_BtnFeedback_7(ref object o)
        {
            return ((SettingView)o).BtnFeedback;
        }
        static void set_BtnFeedback_7(ref object o, object v)
        {
            ((SettingView)o).BtnFeedback = (UnityEngine.GameObject)v;
        }
        static object get_SettingInfo_8(ref object o)
        {
            return ((SettingView)o).SettingInfo;
        }
        /// <summary>
        /// The cast only succeeds when v really is a SettingInfo or derives from it.
        /// </summary>
        static void set_SettingInfo_8(ref object o, object v)
        {
            ((SettingView)o).SettingInfo = (SettingInfo)v;
        }
        static object get_SettingRole_9(ref object o)
        {
            return ((SettingView)o).SettingRole;
        }
        static void set_SettingRole_9(ref object o, object v)
        {
            ((SettingView)o).SettingRole = (SettingRole)v;
        }
        static object get_SettingEmail_10(ref object o)
        {
            return ((SettingView)o).SettingEmail;
        }
        static void set_SettingEmail_10(ref object o, object v)
        {
            ((SettingView)o).SettingEmail = (SettingEmail)v;
        }
        static object get_SettingFeedBack_11(ref object o)
        {
            return ((SettingView)o).SettingFeedBack;
        }
        static void set_SettingFeedBack_11(ref object o, object v)
        {
            ((SettingView)o).SettingFeedBack = (SettingFeedBack)v;
        }
        static object get_SettingSubView_12(ref object o)
        {
            return ((SettingView)o).SettingSubView;
        }
        static void set_SettingSubView_12(ref object o, object v)
        {
            ((SettingView)o).SettingSubView = (SettingSubView)v;
        }


    }
}
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Same pattern for ShopTipsEquip, whose six Des fields are Text labels and whose two ImageType
    /// fields are Image components.
    /// </summary>
    unsafe class ShopTipsEquip_Binding
    {
        /// <summary>
        /// Registering the same field twice, for example by calling this more than once, only
        /// re-registers the same delegates.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Same lookup rules as the settings binding: only public fields declared directly on
            // ShopTipsEquip are found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(ShopTipsEquip);

            // Each string must match a field name on ShopTipsEquip exactly, including case.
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
            field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_6);
            app.RegisterCLRFieldSetter(field, set_ImageType_6);
            field = type.GetField("ImageType2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType2_7);
            app.RegisterCLRFieldSetter(field, set_ImageType2_7);


        }


        /// <summary>
        /// The getter returns the component reference itself, so changes a script makes through it
        /// show up on screen.
        /// </summary>
        static object get_DesAtk_0(ref object o)
        {
            return ((ShopTipsEquip)o).DesAtk;
        }
        /// <summary>
        /// Setters for Des fields accept only UnityEngine.UI.Text; assigning another component type
        /// throws at the cast.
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
        /// ImageType and ImageType2 take UnityEngine.UI.Image, not Text, so the two kinds of setter
        /// are not interchangeable.
        /// </summary>
        static void set_ImageType_6(ref object o, object v)
        {
            ((ShopTipsEquip)o).ImageType = (UnityEngine.UI.Image)v;
        }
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
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Same pattern for ShopTipsGoods: a name and info label, then four Image and count-label pairs
    /// numbered 0 to 3.
    /// </summary>
    unsafe class ShopTipsGoods_Binding
    {
        /// <summary>
        /// Call once at start-up together with the other bindings, before scripts use
        /// ShopTipsGoods.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(ShopTipsGoods);

            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_0);
            app.RegisterCLRFieldSetter(field, set_DesInfo_0);
            // DesName here belongs to ShopTipsGoods and is registered separately from the DesName
            // on ShopTipsEquip; each class needs its own registration.
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_1);
            app.RegisterCLRFieldSetter(field, set_DesName_1);
            // The pairs are registered in order Image0, DesCount0, Image1, DesCount1 and so on,
            // which is why Image0 gets suffix 2 and DesCount3 gets suffix 9.
            field = type.GetField("Image0", flag);
            app.RegisterCLRFieldGetter(field, get_Image0_2);
            app.RegisterCLRFieldSetter(field, set_Image0_2);
            field = type.GetField("DesCount0", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount0_3);
            app.RegisterCLRFieldSetter(field, set_DesCount0_3);
            field = type.GetField("Image1", flag);
            app.RegisterCLRFieldGetter(field, get_Image1_4);
            app.RegisterCLRFieldSetter(field, set_Image1_4);
            field = type.GetField("DesCount1", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount1_5);
            app.RegisterCLRFieldSetter(field, set_DesCount1_5);
            field = type.GetField("Image2", flag);
            app.RegisterCLRFieldGetter(field, get_Image2_6);
            app.RegisterCLRFieldSetter(field, set_Image2_6);
            field = type.GetField("DesCount2", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount2_7);
            app.RegisterCLRFieldSetter(field, set_DesCount2_7);
            field = type.GetField("Image3", flag);
            app.RegisterCLRFieldGetter(field, get_Image3_8);
            app.RegisterCLRFieldSetter(field, set_Image3_8);
            field = type.GetField("DesCount3", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount3_9);
            app.RegisterCLRFieldSetter(field, set_DesCount3_9);


        }


        static object get_DesInfo_0(ref object o)
        {
            return ((ShopTipsGoods)o).DesInfo;
        }
        static void set_DesInfo_0(ref object o, object v)
        {
            ((ShopTipsGoods)o).DesInfo = (UnityEngine.UI.Text)v;
        }
        static object get_DesName_1(ref object o)
        {
            return ((ShopTipsGoods)o).DesName;
        }
        static void set_DesName_1(ref object o, object v)
        {
            ((ShopTipsGoods)o).DesName = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// Image fields are cast to UnityEngine.UI.Image; DesCount fields, though numbered alike,
        /// are Text and are cast separately.
        /// </summary>
        static object get_Image0_2(ref object o)
        {
            return ((ShopTipsGoods)o).Image0;
        }
        static void set_Image0_2(ref object o, object v)
        {
            ((ShopTipsGoods)o).Image0 = (UnityEngine.UI.Image)v;
        }
        static object get_DesCount0_3(ref object o)
        {
            return ((ShopTipsGoods)o).DesCount0;
        }
        static void set_DesCount0_3(ref object o, object v)
        {
            ((ShopTipsGoods)o).DesCount0 = (UnityEngine.UI.Text)v;
        }
        static object get_Image1_4(ref object o)
        {
            return ((ShopTipsGoods)o).Image1;
        }
        static void set_Image1_4(ref object o, object v)
        {
            ((ShopTipsGoods)o).Image1 = (UnityEngine.UI.Image)v;
        }
        static object get_DesCount1_5(ref object o)
        {
            return ((ShopTipsGoods)o).DesCount1;
        }
        static void set_DesCount1_5(ref object o, object v)
        {
            ((ShopTipsGoods)o).DesCount1 = (UnityEngine.UI.Text)v;
        }
        static object get_Image2_6(ref object o)
        {
            return ((ShopTipsGoods)o).Image2;
        }
        static void set_Image2_6(ref object o, object v)
        {
            ((ShopTipsGoods)o).Image2 = (UnityEngine.UI.Image)v;
        }
        static object get_DesCount2_7(ref object o)
        {
            return ((ShopTipsGoods)o).DesCount2;
        }
        static void set_DesCount2_7(ref object o, object v)
        {
            ((ShopTipsGoods)o).DesCount2 = (UnityEngine.UI.Text)v;
        }
        static object get_Image3_8(ref object o)
        {
            return ((ShopTipsGoods)o).Image3;
        }
        static void set_Image3_8(ref object o, object v)
        {
            ((ShopTipsGoods)o).Image3 = (UnityEngine.UI.Image)v;
        }
        static object get_DesCount3_9(ref object o)
        {
            return ((ShopTipsGoods)o).DesCount3;
        }
        static void set_DesCount3_9(ref object o, object v)
        {
            ((ShopTipsGoods)o).DesCount3 = (UnityEngine.UI.Text)v;
        }


    }
}
