/*
 * Exposes ten public fields of ShopTipsGoods to the ILRuntime interpreter as getter and setter
 * delegates. The fields are an info text, a name text, and four numbered slots, each pairing an
 * Image with a count Text: Image0 with DesCount0 through Image3 with DesCount3. Register looks up
 * every field by its exact name and registers the matching pair. Interpreted code then reads and
 * writes the fields through these casts rather than reflection.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class ShopTipsGoods_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These flags find only public fields declared on ShopTipsGoods itself. If a name
            // below is missing or not public, GetField returns null for it.
            BindingFlags flag = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(ShopTipsGoods);

            // Info and name come first, as suffixes 0 and 1. The four slots follow in order, each
            // image then its count, so slot n takes suffixes 2n+2 and 2n+3. For example, slot 3
            // maps to Image3 at 8 and DesCount3 at 9.
            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_0);
            app.RegisterCLRFieldSetter(field, set_DesInfo_0);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_1);
            app.RegisterCLRFieldSetter(field, set_DesName_1);
            // Slot 0. Each slot binds its Image before its count Text.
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
            // Slot 3 is the last slot. Adding a slot to ShopTipsGoods needs another image and
            // count block here and two more getter and setter pairs below.
            field = type.GetField("Image3", flag);
            app.RegisterCLRFieldGetter(field, get_Image3_8);
            app.RegisterCLRFieldSetter(field, set_Image3_8);
            field = type.GetField("DesCount3", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount3_9);
            app.RegisterCLRFieldSetter(field, set_DesCount3_9);


        }


        /// <summary>
        /// Casts the boxed target to ShopTipsGoods and returns the Text reference as object. A
        /// target of another type throws InvalidCastException.
        /// </summary>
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
        static object get_Image0_2(ref object o)
        {
            return ((ShopTipsGoods)o).Image0;
        }
        /// <summary>
        /// Image setters cast to UnityEngine.UI.Image. A null v clears the slot image, and a
        /// different component type throws.
        /// </summary>
        static void set_Image0_2(ref object o, object v)
        {
            ((ShopTipsGoods)o).Image0 = (UnityEngine.UI.Image)v;
        }
        static object get_DesCount0_3(ref object o)
        {
            return ((ShopTipsGoods)o).DesCount0;
        }
        /// <summary>
        /// Count setters cast to UnityEngine.UI.Text, the same type as the info and name fields.
        /// </summary>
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
        /// <summary>
        /// Getter for the last slot's count text, registered under suffix 9.
        /// </summary>
        static object get_DesCount3_9(ref object o)
        {
            return ((ShopTipsGoods)o).DesCount3;
        }
        /// <summary>
        /// Final setter, pairing with get_DesCount3_9. Like every setter here, it writes the cast
        /// value straight into the field.
        /// </summary>
        static void set_DesCount3_9(ref object o, object v)
        {
            ((ShopTipsGoods)o).DesCount3 = (UnityEngine.UI.Text)v;
        }


    }
}
