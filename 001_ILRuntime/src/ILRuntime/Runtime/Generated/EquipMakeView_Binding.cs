/*
 * Binds seven public fields of the host class EquipMakeView so interpreted scripts can get and set
 * them through direct delegates rather than reflection: two lists, two Text labels, two Images and
 * a GameObject. Register must be called once with the AppDomain before scripts use these fields.
 */
namespace ILRuntime.Runtime.Generated
{
    using ILRuntime.CLR.Method;
    using System;
    unsafe internal class EquipMakeView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Lookups match only public instance or static members declared on EquipMakeView
            // itself.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::EquipMakeView);

            // Items and TabBtn are list fields. Only the list reference is bound, so scripts then
            // work with the host List object itself.
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_0);
            app.RegisterCLRFieldSetter(field, set_Items_0);
            field = type.GetField("DesCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCoin_1);
            app.RegisterCLRFieldSetter(field, set_DesCoin_1);
            field = type.GetField("DesStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesStone_2);
            app.RegisterCLRFieldSetter(field, set_DesStone_2);
            field = type.GetField("TabBtn", flag);
            app.RegisterCLRFieldGetter(field, get_TabBtn_3);
            app.RegisterCLRFieldSetter(field, set_TabBtn_3);
            field = type.GetField("ImageLvRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageLvRare_4);
            app.RegisterCLRFieldSetter(field, set_ImageLvRare_4);
            field = type.GetField("ImageStone", flag);
            app.RegisterCLRFieldGetter(field, get_ImageStone_5);
            app.RegisterCLRFieldSetter(field, set_ImageStone_5);
            field = type.GetField("BtnRare", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRare_6);
            app.RegisterCLRFieldSetter(field, set_BtnRare_6);


        }

        /// <summary>
        /// Returns the list reference held by the field, so changes a script makes to that list
        /// show up on the EquipMakeView.
        /// </summary>
        static object get_Items_0(ref object o)
        {
            return ((global::EquipMakeView)o).Items;
        }

        /// <summary>
        /// The cast requires exactly List&lt;EquipMakeViewItem&gt;. A list of any other element
        /// type throws, and null clears the field.
        /// </summary>
        static void set_Items_0(ref object o, object v)
        {
            ((global::EquipMakeView)o).Items = (System.Collections.Generic.List<EquipMakeViewItem>)v;
        }

        static object get_DesCoin_1(ref object o)
        {
            return ((global::EquipMakeView)o).DesCoin;
        }

        static void set_DesCoin_1(ref object o, object v)
        {
            ((global::EquipMakeView)o).DesCoin = (UnityEngine.UI.Text)v;
        }

        static object get_DesStone_2(ref object o)
        {
            return ((global::EquipMakeView)o).DesStone;
        }

        static void set_DesStone_2(ref object o, object v)
        {
            ((global::EquipMakeView)o).DesStone = (UnityEngine.UI.Text)v;
        }

        static object get_TabBtn_3(ref object o)
        {
            return ((global::EquipMakeView)o).TabBtn;
        }

        /// <summary>
        /// TabBtn is replaced by the given List&lt;GameObject&gt; as a whole; its entries are not
        /// copied or checked.
        /// </summary>
        static void set_TabBtn_3(ref object o, object v)
        {
            ((global::EquipMakeView)o).TabBtn = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }

        static object get_ImageLvRare_4(ref object o)
        {
            return ((global::EquipMakeView)o).ImageLvRare;
        }

        /// <summary>
        /// Both Image fields cast the value to Image, so null is stored and other types throw.
        /// </summary>
        static void set_ImageLvRare_4(ref object o, object v)
        {
            ((global::EquipMakeView)o).ImageLvRare = (UnityEngine.UI.Image)v;
        }

        static object get_ImageStone_5(ref object o)
        {
            return ((global::EquipMakeView)o).ImageStone;
        }

        static void set_ImageStone_5(ref object o, object v)
        {
            ((global::EquipMakeView)o).ImageStone = (UnityEngine.UI.Image)v;
        }

        static object get_BtnRare_6(ref object o)
        {
            return ((global::EquipMakeView)o).BtnRare;
        }

        /// <summary>
        /// BtnRare takes a GameObject reference. The cast fails for anything else, including
        /// components on that object.
        /// </summary>
        static void set_BtnRare_6(ref object o, object v)
        {
            ((global::EquipMakeView)o).BtnRare = (UnityEngine.GameObject)v;
        }


    }
}
