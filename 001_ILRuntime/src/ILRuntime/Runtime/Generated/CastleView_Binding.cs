/*
 * Lets an ILRuntime AppDomain read and write eighteen fields of CastleView through typed delegates
 * instead of going through reflection on each access. Register looks up each field by name once
 * and hands the AppDomain a getter and a setter for it. After that, each getter receives the
 * instance as a plain object, casts it to CastleView and returns the field. Each setter casts both
 * the instance and the incoming value before assigning. Register has to be called on the AppDomain
 * for these accessors to be in place.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Every accessor pair has the same shape, and the numeric suffix on each name follows the
    /// order in which Register wires it up, so adding a field means a getter, a setter and a
    /// matching three-line block in Register.
    /// </summary>
    unsafe class CastleView_Binding
    {
        /// <summary>
        /// The boxed argument must really be a CastleView: anything else makes the cast throw
        /// InvalidCastException, and a null instance throws NullReferenceException when the field
        /// is read.
        /// </summary>
        static private object get_BtnCastleUpgrade_0(ref object o)
        {
            return ((CastleView)o).BtnCastleUpgrade;
        }
        /// <summary>
        /// The value is cast to the exact field type. Null simply clears the reference, while an
        /// object of another type, for example a Text where a GameObject is expected, throws
        /// InvalidCastException before anything is assigned.
        /// </summary>
        static private void set_BtnCastleUpgrade_0(ref object o, object v)
        {
            ((CastleView)o).BtnCastleUpgrade = (UnityEngine.GameObject)v;
        }
        static private object get_DesLvup_1(ref object o)
        {
            return ((CastleView)o).DesLvup;
        }
        static private void set_DesLvup_1(ref object o, object v)
        {
            ((CastleView)o).DesLvup = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// The DesShow fields and the plain resource fields further down hold TextMeshProUGUI
        /// components, so a UnityEngine.UI.Text cannot be stored in them, even though DesLvup,
        /// DesTime, DesNameRace and DesHeroTip take that type.
        /// </summary>
        static private object get_DesShowCoin_2(ref object o)
        {
            return ((CastleView)o).DesShowCoin;
        }
        static private void set_DesShowCoin_2(ref object o, object v)
        {
            ((CastleView)o).DesShowCoin = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_DesShowFood_3(ref object o)
        {
            return ((CastleView)o).DesShowFood;
        }
        static private void set_DesShowFood_3(ref object o, object v)
        {
            ((CastleView)o).DesShowFood = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_DesShowBone_4(ref object o)
        {
            return ((CastleView)o).DesShowBone;
        }
        static private void set_DesShowBone_4(ref object o, object v)
        {
            ((CastleView)o).DesShowBone = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_DesShowWood_5(ref object o)
        {
            return ((CastleView)o).DesShowWood;
        }
        static private void set_DesShowWood_5(ref object o, object v)
        {
            ((CastleView)o).DesShowWood = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_DesShowSoul_6(ref object o)
        {
            return ((CastleView)o).DesShowSoul;
        }
        static private void set_DesShowSoul_6(ref object o, object v)
        {
            ((CastleView)o).DesShowSoul = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_DesTime_7(ref object o)
        {
            return ((CastleView)o).DesTime;
        }
        static private void set_DesTime_7(ref object o, object v)
        {
            ((CastleView)o).DesTime = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// Returns the view's own list object rather than a copy, so interpreted code that adds or
        /// removes buttons through it changes CastleView's list directly.
        /// </summary>
        static private object get_BtnRace_8(ref object o)
        {
            return ((CastleView)o).BtnRace;
        }
        /// <summary>
        /// Replaces the whole list reference. The cast is to the exact generic type, so a
        /// List&lt;object&gt; that happens to hold GameObjects is rejected with
        /// InvalidCastException.
        /// </summary>
        static private void set_BtnRace_8(ref object o, object v)
        {
            ((CastleView)o).BtnRace = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }
        static private object get_DesCoin_9(ref object o)
        {
            return ((CastleView)o).DesCoin;
        }
        static private void set_DesCoin_9(ref object o, object v)
        {
            ((CastleView)o).DesCoin = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_DesBone_10(ref object o)
        {
            return ((CastleView)o).DesBone;
        }
        static private void set_DesBone_10(ref object o, object v)
        {
            ((CastleView)o).DesBone = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_DesFood_11(ref object o)
        {
            return ((CastleView)o).DesFood;
        }
        static private void set_DesFood_11(ref object o, object v)
        {
            ((CastleView)o).DesFood = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_DesSoul_12(ref object o)
        {
            return ((CastleView)o).DesSoul;
        }
        static private void set_DesSoul_12(ref object o, object v)
        {
            ((CastleView)o).DesSoul = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_DesWood_13(ref object o)
        {
            return ((CastleView)o).DesWood;
        }
        static private void set_DesWood_13(ref object o, object v)
        {
            ((CastleView)o).DesWood = (TMPro.TextMeshProUGUI)v;
        }
        static private object get_ImageCountry_14(ref object o)
        {
            return ((CastleView)o).ImageCountry;
        }
        static private void set_ImageCountry_14(ref object o, object v)
        {
            ((CastleView)o).ImageCountry = (UnityEngine.UI.Image)v;
        }
        static private object get_DesNameRace_15(ref object o)
        {
            return ((CastleView)o).DesNameRace;
        }
        static private void set_DesNameRace_15(ref object o, object v)
        {
            ((CastleView)o).DesNameRace = (UnityEngine.UI.Text)v;
        }
        static private object get_DesHeroTip_16(ref object o)
        {
            return ((CastleView)o).DesHeroTip;
        }
        static private void set_DesHeroTip_16(ref object o, object v)
        {
            ((CastleView)o).DesHeroTip = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// Like BtnRace, this hands out the live list, so changes to its CastleItem entries are
        /// seen by CastleView at once.
        /// </summary>
        static private object get_Items_17(ref object o)
        {
            return ((CastleView)o).Items;
        }
        /// <summary>
        /// Assigning here swaps the list object itself; any reference obtained earlier through the
        /// getter keeps pointing at the old list.
        /// </summary>
        static private void set_Items_17(ref object o, object v)
        {
            ((CastleView)o).Items = (System.Collections.Generic.List<CastleItem>)v;
        }


        static public void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on CastleView itself, so a field
            // moved into a base class would no longer be found here. Combining Public and
            // NonPublic makes the lookup independent of the field's access modifier.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field; 
            System.Type[] args;
            Type type = typeof(CastleView);
            // GetField matches the name exactly and case-sensitively, so each string below must be
            // kept in step with the field's declaration in CastleView.
            field = type.GetField("BtnCastleUpgrade", flag);
            // Getter and setter are registered against the same FieldInfo, which is what ties the
            // pair to one field.
            app.RegisterCLRFieldGetter(field, get_BtnCastleUpgrade_0);
            app.RegisterCLRFieldSetter(field, set_BtnCastleUpgrade_0);
            field = type.GetField("DesLvup", flag);
            app.RegisterCLRFieldGetter(field, get_DesLvup_1);
            app.RegisterCLRFieldSetter(field, set_DesLvup_1);
            field = type.GetField("DesShowCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesShowCoin_2);
            app.RegisterCLRFieldSetter(field, set_DesShowCoin_2);
            field = type.GetField("DesShowFood", flag);
            app.RegisterCLRFieldGetter(field, get_DesShowFood_3);
            app.RegisterCLRFieldSetter(field, set_DesShowFood_3);
            field = type.GetField("DesShowBone", flag);
            app.RegisterCLRFieldGetter(field, get_DesShowBone_4);
            app.RegisterCLRFieldSetter(field, set_DesShowBone_4);
            field = type.GetField("DesShowWood", flag);
            app.RegisterCLRFieldGetter(field, get_DesShowWood_5);
            app.RegisterCLRFieldSetter(field, set_DesShowWood_5);
            field = type.GetField("DesShowSoul", flag);
            app.RegisterCLRFieldGetter(field, get_DesShowSoul_6);
            app.RegisterCLRFieldSetter(field, set_DesShowSoul_6);
            field = type.GetField("DesTime", flag);
            app.RegisterCLRFieldGetter(field, get_DesTime_7);
            app.RegisterCLRFieldSetter(field, set_DesTime_7);
            field = type.GetField("BtnRace", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRace_8);
            app.RegisterCLRFieldSetter(field, set_BtnRace_8);
            field = type.GetField("DesCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCoin_9);
            app.RegisterCLRFieldSetter(field, set_DesCoin_9);
            field = type.GetField("DesBone", flag);
            app.RegisterCLRFieldGetter(field, get_DesBone_10);
            app.RegisterCLRFieldSetter(field, set_DesBone_10);
            field = type.GetField("DesFood", flag);
            app.RegisterCLRFieldGetter(field, get_DesFood_11);
            app.RegisterCLRFieldSetter(field, set_DesFood_11);
            field = type.GetField("DesSoul", flag);
            app.RegisterCLRFieldGetter(field, get_DesSoul_12);
            app.RegisterCLRFieldSetter(field, set_DesSoul_12);
            field = type.GetField("DesWood", flag);
            app.RegisterCLRFieldGetter(field, get_DesWood_13);
            app.RegisterCLRFieldSetter(field, set_DesWood_13);
            field = type.GetField("ImageCountry", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCountry_14);
            app.RegisterCLRFieldSetter(field, set_ImageCountry_14);
            field = type.GetField("DesNameRace", flag);
            app.RegisterCLRFieldGetter(field, get_DesNameRace_15);
            app.RegisterCLRFieldSetter(field, set_DesNameRace_15);
            field = type.GetField("DesHeroTip", flag);
            app.RegisterCLRFieldGetter(field, get_DesHeroTip_16);
            app.RegisterCLRFieldSetter(field, set_DesHeroTip_16);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_17);
            app.RegisterCLRFieldSetter(field, set_Items_17);


        }
    }
}
