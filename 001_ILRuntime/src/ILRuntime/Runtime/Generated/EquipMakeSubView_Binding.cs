/*
 * Lets interpreted scripts read and write fourteen public fields of the host class
 * EquipMakeSubView: Text labels, Image slots, two GameObjects and an EquipInfoItem reference.
 * Register must run once against the AppDomain before scripts touch these fields. It resolves each
 * field by name and registers a getter and a setter delegate for it. Those delegates only cast the
 * boxed instance and the incoming value, then access the field directly, so no reflection is used
 * per access. No methods are redirected here, unlike the EquipInfoItem binding.
 */
namespace ILRuntime.Runtime.Generated
{
    using ILRuntime.CLR.Method;
    using System;
    unsafe internal class EquipMakeSubView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared directly on EquipMakeSubView match, whether instance or
            // static. Inherited fields are not found by these lookups.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::EquipMakeSubView);

            // The same local is reused for every field, so each lookup is registered before the
            // next one overwrites it.
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_0);
            app.RegisterCLRFieldSetter(field, set_DesName_0);
            field = type.GetField("DesCostStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostStone_1);
            app.RegisterCLRFieldSetter(field, set_DesCostStone_1);
            field = type.GetField("DesCostCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostCoin_2);
            app.RegisterCLRFieldSetter(field, set_DesCostCoin_2);
            // From here through ImageFrame the fields hold Image components, and their setters
            // cast to Image rather than Text.
            field = type.GetField("ImageCostStoneType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCostStoneType_3);
            app.RegisterCLRFieldSetter(field, set_ImageCostStoneType_3);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_4);
            app.RegisterCLRFieldSetter(field, set_ImageRare_4);
            field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_5);
            app.RegisterCLRFieldSetter(field, set_ImageType_5);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_6);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_6);
            field = type.GetField("ImageFrame", flag);
            app.RegisterCLRFieldGetter(field, get_ImageFrame_7);
            app.RegisterCLRFieldSetter(field, set_ImageFrame_7);
            // Item holds an EquipInfoItem, whose own fields and Clear method are bound by
            // EquipInfoItem_Binding.
            field = type.GetField("Item", flag);
            app.RegisterCLRFieldGetter(field, get_Item_8);
            app.RegisterCLRFieldSetter(field, set_Item_8);
            field = type.GetField("DesSkillDes1", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkillDes1_9);
            app.RegisterCLRFieldSetter(field, set_DesSkillDes1_9);
            field = type.GetField("DesSkillDes2", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkillDes2_10);
            app.RegisterCLRFieldSetter(field, set_DesSkillDes2_10);
            field = type.GetField("DesFname", flag);
            app.RegisterCLRFieldGetter(field, get_DesFname_11);
            app.RegisterCLRFieldSetter(field, set_DesFname_11);
            // The two button fields are bound as plain GameObject references.
            field = type.GetField("BtnMaskClose", flag);
            app.RegisterCLRFieldGetter(field, get_BtnMaskClose_12);
            app.RegisterCLRFieldSetter(field, set_BtnMaskClose_12);
            field = type.GetField("BtnMake", flag);
            app.RegisterCLRFieldGetter(field, get_BtnMake_13);
            app.RegisterCLRFieldSetter(field, set_BtnMake_13);


        }





        /// <summary>
        /// Getter pattern used for every field: the boxed target is cast to EquipMakeSubView and
        /// the field's current reference is returned as object, null included.
        /// </summary>
        static object get_DesName_0(ref object o)
        {
            return ((global::EquipMakeSubView)o).DesName;
        }

        /// <summary>
        /// Setter pattern: the value is cast to the field's declared type. A null clears the field,
        /// while a value of any other type throws InvalidCastException and leaves the field
        /// untouched.
        /// </summary>
        static void set_DesName_0(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).DesName = (UnityEngine.UI.Text)v;
        }

        static object get_DesCostStone_1(ref object o)
        {
            return ((global::EquipMakeSubView)o).DesCostStone;
        }

        static void set_DesCostStone_1(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).DesCostStone = (UnityEngine.UI.Text)v;
        }

        static object get_DesCostCoin_2(ref object o)
        {
            return ((global::EquipMakeSubView)o).DesCostCoin;
        }

        static void set_DesCostCoin_2(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).DesCostCoin = (UnityEngine.UI.Text)v;
        }

        static object get_ImageCostStoneType_3(ref object o)
        {
            return ((global::EquipMakeSubView)o).ImageCostStoneType;
        }

        /// <summary>
        /// Image setters accept only Image values. Passing a Text here fails the cast, even though
        /// both are UI graphics.
        /// </summary>
        static void set_ImageCostStoneType_3(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).ImageCostStoneType = (UnityEngine.UI.Image)v;
        }

        static object get_ImageRare_4(ref object o)
        {
            return ((global::EquipMakeSubView)o).ImageRare;
        }

        static void set_ImageRare_4(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).ImageRare = (UnityEngine.UI.Image)v;
        }

        static object get_ImageType_5(ref object o)
        {
            return ((global::EquipMakeSubView)o).ImageType;
        }

        static void set_ImageType_5(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).ImageType = (UnityEngine.UI.Image)v;
        }

        static object get_ImageIcon_6(ref object o)
        {
            return ((global::EquipMakeSubView)o).ImageIcon;
        }

        static void set_ImageIcon_6(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).ImageIcon = (UnityEngine.UI.Image)v;
        }

        static object get_ImageFrame_7(ref object o)
        {
            return ((global::EquipMakeSubView)o).ImageFrame;
        }

        static void set_ImageFrame_7(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).ImageFrame = (UnityEngine.UI.Image)v;
        }

        static object get_Item_8(ref object o)
        {
            return ((global::EquipMakeSubView)o).Item;
        }

        /// <summary>
        /// The cast targets EquipInfoItem, so a script must pass an instance of that host type and
        /// not some other object.
        /// </summary>
        static void set_Item_8(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).Item = (EquipInfoItem)v;
        }

        static object get_DesSkillDes1_9(ref object o)
        {
            return ((global::EquipMakeSubView)o).DesSkillDes1;
        }

        static void set_DesSkillDes1_9(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).DesSkillDes1 = (UnityEngine.UI.Text)v;
        }

        static object get_DesSkillDes2_10(ref object o)
        {
            return ((global::EquipMakeSubView)o).DesSkillDes2;
        }

        static void set_DesSkillDes2_10(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).DesSkillDes2 = (UnityEngine.UI.Text)v;
        }

        static object get_DesFname_11(ref object o)
        {
            return ((global::EquipMakeSubView)o).DesFname;
        }

        static void set_DesFname_11(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).DesFname = (UnityEngine.UI.Text)v;
        }

        static object get_BtnMaskClose_12(ref object o)
        {
            return ((global::EquipMakeSubView)o).BtnMaskClose;
        }

        /// <summary>
        /// BtnMaskClose and BtnMake both take a GameObject. A component attached to that object
        /// would fail this cast.
        /// </summary>
        static void set_BtnMaskClose_12(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).BtnMaskClose = (UnityEngine.GameObject)v;
        }

        static object get_BtnMake_13(ref object o)
        {
            return ((global::EquipMakeSubView)o).BtnMake;
        }

        /// <summary>
        /// Nothing is written back through o. The ref parameter only carries the target instance
        /// in.
        /// </summary>
        static void set_BtnMake_13(ref object o, object v)
        {
            ((global::EquipMakeSubView)o).BtnMake = (UnityEngine.GameObject)v;
        }


    }
}
