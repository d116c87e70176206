/*
 * Exposes fourteen public fields of EmployHeroView to ILRuntime-interpreted code by registering a
 * getter and a setter delegate for each one with the AppDomain. The fields mix UnityEngine.UI
 * Text, Image and GameObject references with a Spine SkeletonGraphic, a TFTRadarChart and
 * TextMeshProUGUI labels, so the setters cast to component types from several libraries. Register
 * runs the lookups in a fixed sequence, and each accessor pair carries the index of its place in
 * that sequence. Every accessor takes the owning view as an object and casts it to EmployHeroView
 * before touching the field, so passing any other object throws.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class EmployHeroView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Private fields and fields inherited from a base class do not match these flags. Each
            // name below must therefore be a public field declared on EmployHeroView itself.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(EmployHeroView);

            // Each name is resolved to a FieldInfo once, here at registration. Later reads and
            // writes go through the registered delegates, which use plain field access.
            field = type.GetField("DesBuyInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesBuyInfo_0);
            app.RegisterCLRFieldSetter(field, set_DesBuyInfo_0);
            field = type.GetField("DesEmployInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesEmployInfo_1);
            app.RegisterCLRFieldSetter(field, set_DesEmployInfo_1);
            field = type.GetField("BtnEmploy", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEmploy_2);
            app.RegisterCLRFieldSetter(field, set_BtnEmploy_2);
            field = type.GetField("BtnRecruit", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRecruit_3);
            app.RegisterCLRFieldSetter(field, set_BtnRecruit_3);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_4);
            app.RegisterCLRFieldSetter(field, set_ImageRare_4);
            field = type.GetField("ImageCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCharacter_5);
            app.RegisterCLRFieldSetter(field, set_ImageCharacter_5);
            field = type.GetField("HeroGraphic", flag);
            app.RegisterCLRFieldGetter(field, get_HeroGraphic_6);
            app.RegisterCLRFieldSetter(field, set_HeroGraphic_6);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_7);
            app.RegisterCLRFieldSetter(field, set_DesName_7);
            field = type.GetField("TftRadarChart", flag);
            app.RegisterCLRFieldGetter(field, get_TftRadarChart_8);
            app.RegisterCLRFieldSetter(field, set_TftRadarChart_8);
            field = type.GetField("DesCost1", flag);
            app.RegisterCLRFieldGetter(field, get_DesCost1_9);
            app.RegisterCLRFieldSetter(field, set_DesCost1_9);
            field = type.GetField("DesCost2", flag);
            app.RegisterCLRFieldGetter(field, get_DesCost2_10);
            app.RegisterCLRFieldSetter(field, set_DesCost2_10);
            field = type.GetField("DesCostDiamond", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostDiamond_11);
            app.RegisterCLRFieldSetter(field, set_DesCostDiamond_11);
            field = type.GetField("ImageSellType2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageSellType2_12);
            app.RegisterCLRFieldSetter(field, set_ImageSellType2_12);
            field = type.GetField("BtnBuy", flag);
            app.RegisterCLRFieldGetter(field, get_BtnBuy_13);
            app.RegisterCLRFieldSetter(field, set_BtnBuy_13);


        }



        /// <summary>
        /// Returns the stored Text reference unchanged, or null when the field has not been
        /// assigned on that view.
        /// </summary>
        static object get_DesBuyInfo_0(ref object o)
        {
            return ((EmployHeroView)o).DesBuyInfo;
        }

        static void set_DesBuyInfo_0(ref object o, object v)
        {
            ((EmployHeroView)o).DesBuyInfo = (UnityEngine.UI.Text)v;
        }

        static object get_DesEmployInfo_1(ref object o)
        {
            return ((EmployHeroView)o).DesEmployInfo;
        }

        static void set_DesEmployInfo_1(ref object o, object v)
        {
            ((EmployHeroView)o).DesEmployInfo = (UnityEngine.UI.Text)v;
        }

        static object get_BtnEmploy_2(ref object o)
        {
            return ((EmployHeroView)o).BtnEmploy;
        }

        /// <summary>
        /// BtnEmploy is typed as GameObject, not Button, so a script must pass the GameObject
        /// itself. Handing over a Button component makes the cast throw.
        /// </summary>
        static void set_BtnEmploy_2(ref object o, object v)
        {
            ((EmployHeroView)o).BtnEmploy = (UnityEngine.GameObject)v;
        }

        static object get_BtnRecruit_3(ref object o)
        {
            return ((EmployHeroView)o).BtnRecruit;
        }

        static void set_BtnRecruit_3(ref object o, object v)
        {
            ((EmployHeroView)o).BtnRecruit = (UnityEngine.GameObject)v;
        }

        static object get_ImageRare_4(ref object o)
        {
            return ((EmployHeroView)o).ImageRare;
        }

        static void set_ImageRare_4(ref object o, object v)
        {
            ((EmployHeroView)o).ImageRare = (UnityEngine.UI.Image)v;
        }

        static object get_ImageCharacter_5(ref object o)
        {
            return ((EmployHeroView)o).ImageCharacter;
        }

        static void set_ImageCharacter_5(ref object o, object v)
        {
            ((EmployHeroView)o).ImageCharacter = (UnityEngine.UI.Image)v;
        }

        static object get_HeroGraphic_6(ref object o)
        {
            return ((EmployHeroView)o).HeroGraphic;
        }

        /// <summary>
        /// The setter requires a Spine.Unity.SkeletonGraphic, so this binding only compiles when
        /// the Spine runtime assembly is referenced.
        /// </summary>
        static void set_HeroGraphic_6(ref object o, object v)
        {
            ((EmployHeroView)o).HeroGraphic = (Spine.Unity.SkeletonGraphic)v;
        }

        static object get_DesName_7(ref object o)
        {
            return ((EmployHeroView)o).DesName;
        }

        static void set_DesName_7(ref object o, object v)
        {
            ((EmployHeroView)o).DesName = (UnityEngine.UI.Text)v;
        }

        static object get_TftRadarChart_8(ref object o)
        {
            return ((EmployHeroView)o).TftRadarChart;
        }

        /// <summary>
        /// The value must be a TFTRadarChart from UnityEngine.UI.Extensions, a subclass of it, or
        /// null; anything else fails the cast.
        /// </summary>
        static void set_TftRadarChart_8(ref object o, object v)
        {
            ((EmployHeroView)o).TftRadarChart = (UnityEngine.UI.Extensions.TFTRadarChart)v;
        }

        static object get_DesCost1_9(ref object o)
        {
            return ((EmployHeroView)o).DesCost1;
        }

        /// <summary>
        /// DesCost1, DesCost2 and DesCostDiamond are TextMeshProUGUI labels rather than
        /// UnityEngine.UI.Text, so a script cannot assign a legacy Text component to them.
        /// </summary>
        static void set_DesCost1_9(ref object o, object v)
        {
            ((EmployHeroView)o).DesCost1 = (TMPro.TextMeshProUGUI)v;
        }

        static object get_DesCost2_10(ref object o)
        {
            return ((EmployHeroView)o).DesCost2;
        }

        static void set_DesCost2_10(ref object o, object v)
        {
            ((EmployHeroView)o).DesCost2 = (TMPro.TextMeshProUGUI)v;
        }

        static object get_DesCostDiamond_11(ref object o)
        {
            return ((EmployHeroView)o).DesCostDiamond;
        }

        static void set_DesCostDiamond_11(ref object o, object v)
        {
            ((EmployHeroView)o).DesCostDiamond = (TMPro.TextMeshProUGUI)v;
        }

        static object get_ImageSellType2_12(ref object o)
        {
            return ((EmployHeroView)o).ImageSellType2;
        }

        static void set_ImageSellType2_12(ref object o, object v)
        {
            ((EmployHeroView)o).ImageSellType2 = (UnityEngine.UI.Image)v;
        }

        /// <summary>
        /// Like BtnEmploy and BtnRecruit, BtnBuy comes back as a plain GameObject reference, and
        /// being a reference type it is returned without boxing.
        /// </summary>
        static object get_BtnBuy_13(ref object o)
        {
            return ((EmployHeroView)o).BtnBuy;
        }

        static void set_BtnBuy_13(ref object o, object v)
        {
            ((EmployHeroView)o).BtnBuy = (UnityEngine.GameObject)v;
        }


    }
}
