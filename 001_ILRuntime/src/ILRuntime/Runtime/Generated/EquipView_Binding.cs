/*
 * Lets interpreted script code read and write the public fields of EquipView through direct
 * delegates instead of reflection. Register looks each field up once by name and hands the
 * resulting FieldInfo to the app domain with a getter and a setter. Afterwards, field accesses
 * made by scripts on an EquipView instance are routed to the matching pair below. Each getter
 * casts the boxed instance to EquipView and returns the field as object. Each setter casts the
 * incoming value to the field's declared type before assigning it. Register must run on the domain
 * before scripts touch these fields, or these accessors are not used.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no state; every member is static and only maps field names to accessor delegates.
    /// </summary>
    unsafe class EquipView_Binding
    {
        /// <summary>
        /// Registers 24 getter/setter pairs, one per field name, and each pair shares the FieldInfo
        /// found by the GetField call just before it. The numeric suffix on each accessor matches
        /// its place in this registration order.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on EquipView itself, so a field
            // inherited from a base class would not be found by name here. Instance and Static
            // together let the same flags find either kind of field.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            // Reused for every field: each GetField result is used by the two Register calls right
            // after it, then overwritten.
            FieldInfo field;
            Type[] args;
            // The type is fixed at compile time, but the field names below are strings, so they
            // are checked only at run time by GetField and not by the compiler.
            Type type = typeof(EquipView);
            // If a name is misspelled or the field is not public, GetField returns null, and that
            // null is what gets passed to both Register calls.
            field = type.GetField("DesFname", flag);
            app.RegisterCLRFieldGetter(field, get_DesFname_0);
            app.RegisterCLRFieldSetter(field, set_DesFname_0);
            field = type.GetField("DesStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesStone_1);
            app.RegisterCLRFieldSetter(field, set_DesStone_1);
            field = type.GetField("DesCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCoin_2);
            app.RegisterCLRFieldSetter(field, set_DesCoin_2);
            field = type.GetField("ImageCurStoneType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCurStoneType_3);
            app.RegisterCLRFieldSetter(field, set_ImageCurStoneType_3);
            field = type.GetField("BtnGoMake", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGoMake_4);
            app.RegisterCLRFieldSetter(field, set_BtnGoMake_4);
            // BagMgr is typed as a project class rather than a UI component, so its setter casts
            // to BagMgr; the registration pattern is otherwise identical.
            field = type.GetField("BagMgr", flag);
            app.RegisterCLRFieldGetter(field, get_BagMgr_5);
            app.RegisterCLRFieldSetter(field, set_BagMgr_5);
            // BagCurPage and BagMaxPage are Int32 value fields, so their getters box the value and
            // their setters unbox it.
            field = type.GetField("BagCurPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagCurPage_6);
            app.RegisterCLRFieldSetter(field, set_BagCurPage_6);
            field = type.GetField("BagMaxPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagMaxPage_7);
            app.RegisterCLRFieldSetter(field, set_BagMaxPage_7);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_8);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_8);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_9);
            app.RegisterCLRFieldSetter(field, set_ImageRare_9);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_10);
            app.RegisterCLRFieldSetter(field, set_DesName_10);
            field = type.GetField("DesCostCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostCoin_11);
            app.RegisterCLRFieldSetter(field, set_DesCostCoin_11);
            field = type.GetField("DesCostStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostStone_12);
            app.RegisterCLRFieldSetter(field, set_DesCostStone_12);
            // Item is the only field besides BagMgr whose type is a project class, here
            // EquipInfoItem.
            field = type.GetField("Item", flag);
            app.RegisterCLRFieldGetter(field, get_Item_13);
            app.RegisterCLRFieldSetter(field, set_Item_13);
            field = type.GetField("DesSkillDes1", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkillDes1_14);
            app.RegisterCLRFieldSetter(field, set_DesSkillDes1_14);
            field = type.GetField("DesSkillDes2", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkillDes2_15);
            app.RegisterCLRFieldSetter(field, set_DesSkillDes2_15);
            field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_16);
            app.RegisterCLRFieldSetter(field, set_ImageType_16);
            field = type.GetField("ImageEquipType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageEquipType_17);
            app.RegisterCLRFieldSetter(field, set_ImageEquipType_17);
            field = type.GetField("ImageFrame", flag);
            app.RegisterCLRFieldGetter(field, get_ImageFrame_18);
            app.RegisterCLRFieldSetter(field, set_ImageFrame_18);
            field = type.GetField("ObjProHp", flag);
            app.RegisterCLRFieldGetter(field, get_ObjProHp_19);
            app.RegisterCLRFieldSetter(field, set_ObjProHp_19);
            field = type.GetField("ObjProAtk", flag);
            app.RegisterCLRFieldGetter(field, get_ObjProAtk_20);
            app.RegisterCLRFieldSetter(field, set_ObjProAtk_20);
            field = type.GetField("ImageCostStoneType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCostStoneType_21);
            app.RegisterCLRFieldSetter(field, set_ImageCostStoneType_21);
            field = type.GetField("BtnForge", flag);
            app.RegisterCLRFieldGetter(field, get_BtnForge_22);
            app.RegisterCLRFieldSetter(field, set_BtnForge_22);
            field = type.GetField("BtnSell", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSell_23);
            app.RegisterCLRFieldSetter(field, set_BtnSell_23);
        }
        /// <summary>
        /// Getter pattern shared by every get_ method: o is the boxed EquipView instance supplied
        /// by the interpreter, and the cast throws InvalidCastException if it holds anything else.
        /// </summary>
        static object get_DesFname_0(ref object o)
        {
            return ((EquipView)o).DesFname;
        }
        /// <summary>
        /// Setter pattern shared by every set_ method: v is cast to the field's declared type. A
        /// value of the wrong type throws InvalidCastException, while null is accepted for
        /// reference-typed fields such as this Text.
        /// </summary>
        static void set_DesFname_0(ref object o, object v)
        {
            ((EquipView)o).DesFname = (UnityEngine.UI.Text)v;
        }
        static object get_DesStone_1(ref object o)
        {
            return ((EquipView)o).DesStone;
        }
        static void set_DesStone_1(ref object o, object v)
        {
            ((EquipView)o).DesStone = (UnityEngine.UI.Text)v;
        }
        static object get_DesCoin_2(ref object o)
        {
            return ((EquipView)o).DesCoin;
        }
        static void set_DesCoin_2(ref object o, object v)
        {
            ((EquipView)o).DesCoin = (UnityEngine.UI.Text)v;
        }
        static object get_ImageCurStoneType_3(ref object o)
        {
            return ((EquipView)o).ImageCurStoneType;
        }
        static void set_ImageCurStoneType_3(ref object o, object v)
        {
            ((EquipView)o).ImageCurStoneType = (UnityEngine.UI.Image)v;
        }
        static object get_BtnGoMake_4(ref object o)
        {
            return ((EquipView)o).BtnGoMake;
        }
        static void set_BtnGoMake_4(ref object o, object v)
        {
            ((EquipView)o).BtnGoMake = (UnityEngine.GameObject)v;
        }
        static object get_BagMgr_5(ref object o)
        {
            return ((EquipView)o).BagMgr;
        }
        static void set_BagMgr_5(ref object o, object v)
        {
            ((EquipView)o).BagMgr = (BagMgr)v;
        }
        /// <summary>
        /// Returns the int boxed as object, so each read allocates a new box.
        /// </summary>
        static object get_BagCurPage_6(ref object o)
        {
            return ((EquipView)o).BagCurPage;
        }
        /// <summary>
        /// Unboxing requires v to be a boxed Int32 exactly: a boxed long or short throws
        /// InvalidCastException, and null throws NullReferenceException, unlike the reference-typed
        /// setters.
        /// </summary>
        static void set_BagCurPage_6(ref object o, object v)
        {
            ((EquipView)o).BagCurPage = (System.Int32)v;
        }
        static object get_BagMaxPage_7(ref object o)
        {
            return ((EquipView)o).BagMaxPage;
        }
        static void set_BagMaxPage_7(ref object o, object v)
        {
            ((EquipView)o).BagMaxPage = (System.Int32)v;
        }
        static object get_ImageIcon_8(ref object o)
        {
            return ((EquipView)o).ImageIcon;
        }
        static void set_ImageIcon_8(ref object o, object v)
        {
            ((EquipView)o).ImageIcon = (UnityEngine.UI.Image)v;
        }
        static object get_ImageRare_9(ref object o)
        {
            return ((EquipView)o).ImageRare;
        }
        static void set_ImageRare_9(ref object o, object v)
        {
            ((EquipView)o).ImageRare = (UnityEngine.UI.Image)v;
        }
        static object get_DesName_10(ref object o)
        {
            return ((EquipView)o).DesName;
        }
        static void set_DesName_10(ref object o, object v)
        {
            ((EquipView)o).DesName = (UnityEngine.UI.Text)v;
        }
        static object get_DesCostCoin_11(ref object o)
        {
            return ((EquipView)o).DesCostCoin;
        }
        static void set_DesCostCoin_11(ref object o, object v)
        {
            ((EquipView)o).DesCostCoin = (UnityEngine.UI.Text)v;
        }
        static object get_DesCostStone_12(ref object o)
        {
            return ((EquipView)o).DesCostStone;
        }
        static void set_DesCostStone_12(ref object o, object v)
        {
            ((EquipView)o).DesCostStone = (UnityEngine.UI.Text)v;
        }
        static object get_Item_13(ref object o)
        {
            return ((EquipView)o).Item;
        }
        static void set_Item_13(ref object o, object v)
        {
            ((EquipView)o).Item = (EquipInfoItem)v;
        }
        static object get_DesSkillDes1_14(ref object o)
        {
            return ((EquipView)o).DesSkillDes1;
        }
        static void set_DesSkillDes1_14(ref object o, object v)
        {
            ((EquipView)o).DesSkillDes1 = (UnityEngine.UI.Text)v;
        }
        static object get_DesSkillDes2_15(ref object o)
        {
            return ((EquipView)o).DesSkillDes2;
        }
        static void set_DesSkillDes2_15(ref object o, object v)
        {
            ((EquipView)o).DesSkillDes2 = (UnityEngine.UI.Text)v;
        }
        static object get_ImageType_16(ref object o)
        {
            return ((EquipView)o).ImageType;
        }
        static void set_ImageType_16(ref object o, object v)
        {
            ((EquipView)o).ImageType = (UnityEngine.UI.Image)v;
        }
        static object get_ImageEquipType_17(ref object o)
        {
            return ((EquipView)o).ImageEquipType;
        }
        static void set_ImageEquipType_17(ref object o, object v)
        {
            ((EquipView)o).ImageEquipType = (UnityEngine.UI.Image)v;
        }
        static object get_ImageFrame_18(ref object o)
        {
            return ((EquipView)o).ImageFrame;
        }
        static void set_ImageFrame_18(ref object o, object v)
        {
            ((EquipView)o).ImageFrame = (UnityEngine.UI.Image)v;
        }
        static object get_ObjProHp_19(ref object o)
        {
            return ((EquipView)o).ObjProHp;
        }
        /// <summary>
        /// GameObject fields take the object itself, not a component on it, so v must be a
        /// GameObject and not, for example, a Button.
        /// </summary>
        static void set_ObjProHp_19(ref object o, object v)
        {
            ((EquipView)o).ObjProHp = (UnityEngine.GameObject)v;
        }
        static object get_ObjProAtk_20(ref object o)
        {
            return ((EquipView)o).ObjProAtk;
        }
        static void set_ObjProAtk_20(ref object o, object v)
        {
            ((EquipView)o).ObjProAtk = (UnityEngine.GameObject)v;
        }
        static object get_ImageCostStoneType_21(ref object o)
        {
            return ((EquipView)o).ImageCostStoneType;
        }
        static void set_ImageCostStoneType_21(ref object o, object v)
        {
            ((EquipView)o).ImageCostStoneType = (UnityEngine.UI.Image)v;
        }
        static object get_BtnForge_22(ref object o)
        {
            return ((EquipView)o).BtnForge;
        }
        static void set_BtnForge_22(ref object o, object v)
        {
            ((EquipView)o).BtnForge = (UnityEngine.GameObject)v;
        }
        static object get_BtnSell_23(ref object o)
        {
            return ((EquipView)o).BtnSell;
        }
        /// <summary>
        /// Last pair, matching the final registration in Register; adding a field means adding a
        /// lookup there and a pair like this one.
        /// </summary>
        static void set_BtnSell_23(ref object o, object v)
        {
            ((EquipView)o).BtnSell = (UnityEngine.GameObject)v;
        }
    }
}
