/*
 * Lets interpreted ILRuntime scripts read and write the public fields of the host type CastleItem
 * through direct delegates rather than through reflective FieldInfo access on every use. Register
 * looks up each field once by name and hands the interpreter a getter and a setter for it; those
 * static accessors then just cast the incoming object and touch the field. Register must run on
 * the AppDomain before script code that uses these fields, otherwise the interpreter has no
 * delegate to call for them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds the 19 getter and setter pairs, numbered 0 to 18 in the same order they are
    /// registered, with Register as the only entry point.
    /// </summary>
    unsafe class CastleItem_Binding
    {
        /// <summary>
        /// Registers each field by looking up its FieldInfo and passing it to both
        /// RegisterCLRFieldGetter and RegisterCLRFieldSetter, so every field gets both directions
        /// of access.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on CastleItem itself, so a field
            // of one of these names inherited from a base class would not be found by GetField.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            // The type is resolved once at compile time with typeof, so renaming or removing one
            // of the named fields is not caught until GetField runs here.
            Type type = typeof(CastleItem);
            // GetField returns null when no public field of this exact name matches the flags, for
            // example after the field becomes a property or private.
            field = type.GetField("ObjLimitP", flag);
            // The same FieldInfo object is used as the key for the getter and the setter, pairing
            // them with one field.
            app.RegisterCLRFieldGetter(field, get_ObjLimitP_0);
            app.RegisterCLRFieldSetter(field, set_ObjLimitP_0);
            field = type.GetField("DesCurCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCurCount_1);
            app.RegisterCLRFieldSetter(field, set_DesCurCount_1);
            field = type.GetField("PanelNeutral", flag);
            app.RegisterCLRFieldGetter(field, get_PanelNeutral_2);
            app.RegisterCLRFieldSetter(field, set_PanelNeutral_2);
            field = type.GetField("PanelNormal", flag);
            app.RegisterCLRFieldGetter(field, get_PanelNormal_3);
            app.RegisterCLRFieldSetter(field, set_PanelNormal_3);
            field = type.GetField("BtnEmploy", flag);
            app.RegisterCLRFieldGetter(field, get_BtnEmploy_4);
            app.RegisterCLRFieldSetter(field, set_BtnEmploy_4);
            field = type.GetField("BtnNeutralRecruit", flag);
            app.RegisterCLRFieldGetter(field, get_BtnNeutralRecruit_5);
            app.RegisterCLRFieldSetter(field, set_BtnNeutralRecruit_5);
            field = type.GetField("ImageHero", flag);
            app.RegisterCLRFieldGetter(field, get_ImageHero_6);
            app.RegisterCLRFieldSetter(field, set_ImageHero_6);
            field = type.GetField("OutlineDesName", flag);
            app.RegisterCLRFieldGetter(field, get_OutlineDesName_7);
            app.RegisterCLRFieldSetter(field, set_OutlineDesName_7);
            field = type.GetField("ImageCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCharacter_8);
            app.RegisterCLRFieldSetter(field, set_ImageCharacter_8);
            field = type.GetField("DesLimit", flag);
            app.RegisterCLRFieldGetter(field, get_DesLimit_9);
            app.RegisterCLRFieldSetter(field, set_DesLimit_9);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_10);
            app.RegisterCLRFieldSetter(field, set_DesName_10);
            field = type.GetField("ImageBg", flag);
            app.RegisterCLRFieldGetter(field, get_ImageBg_11);
            app.RegisterCLRFieldSetter(field, set_ImageBg_11);
            field = type.GetField("DesCostFood", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostFood_12);
            app.RegisterCLRFieldSetter(field, set_DesCostFood_12);
            field = type.GetField("DesCostCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostCoin_13);
            app.RegisterCLRFieldSetter(field, set_DesCostCoin_13);
            field = type.GetField("DesHeroState", flag);
            app.RegisterCLRFieldGetter(field, get_DesHeroState_14);
            app.RegisterCLRFieldSetter(field, set_DesHeroState_14);
            field = type.GetField("Stars", flag);
            app.RegisterCLRFieldGetter(field, get_Stars_15);
            app.RegisterCLRFieldSetter(field, set_Stars_15);
            field = type.GetField("ImageCostType2", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCostType2_16);
            app.RegisterCLRFieldSetter(field, set_ImageCostType2_16);
            field = type.GetField("BtnSelf", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSelf_17);
            app.RegisterCLRFieldSetter(field, set_BtnSelf_17);
            field = type.GetField("BtnBuy", flag);
            app.RegisterCLRFieldGetter(field, get_BtnBuy_18);
            // BtnBuy is the last of the 19 fields; a new CastleItem field needs its own lookup,
            // both registrations and a new accessor pair with the next suffix number.
            app.RegisterCLRFieldSetter(field, set_BtnBuy_18);


        }



        /// <summary>
        /// Getters take the target by ref only to fit the interpreter's delegate shape; they just
        /// read from it.
        /// </summary>
        static object get_ObjLimitP_0(ref object o)
        {
            // The cast throws InvalidCastException if the interpreter passes an object that is not
            // a CastleItem, and a null target gives NullReferenceException on the field read.
            return ((CastleItem)o).ObjLimitP;
        }
        /// <summary>
        /// Because the setter assigns through the cast reference, CastleItem must be a reference
        /// type; a struct could not be changed in place like this, so the ref parameter is never
        /// written back.
        /// </summary>
        static void set_ObjLimitP_0(ref object o, object v)
        {
            ((CastleItem)o).ObjLimitP = (UnityEngine.GameObject)v;
        }
        static object get_DesCurCount_1(ref object o)
        {
            return ((CastleItem)o).DesCurCount;
        }
        /// <summary>
        /// Each setter casts the value to the field's exact declared type, so a null value is
        /// stored as null while a value of another type throws InvalidCastException before the
        /// field changes.
        /// </summary>
        static void set_DesCurCount_1(ref object o, object v)
        {
            ((CastleItem)o).DesCurCount = (TMPro.TextMeshProUGUI)v;
        }

        static object get_PanelNeutral_2(ref object o)
        {
            return ((CastleItem)o).PanelNeutral;
        }
        static void set_PanelNeutral_2(ref object o, object v)
        {
            ((CastleItem)o).PanelNeutral = (UnityEngine.GameObject)v;
        }

        static object get_PanelNormal_3(ref object o)
        {
            return ((CastleItem)o).PanelNormal;
        }
        static void set_PanelNormal_3(ref object o, object v)
        {
            ((CastleItem)o).PanelNormal = (UnityEngine.GameObject)v;
        }

        static object get_BtnEmploy_4(ref object o)
        {
            return ((CastleItem)o).BtnEmploy;
        }
        static void set_BtnEmploy_4(ref object o, object v)
        {
            ((CastleItem)o).BtnEmploy = (UnityEngine.UI.Button)v;
        }

        static object get_BtnNeutralRecruit_5(ref object o)
        {
            return ((CastleItem)o).BtnNeutralRecruit;
        }
        static void set_BtnNeutralRecruit_5(ref object o, object v)
        {
            ((CastleItem)o).BtnNeutralRecruit = (UnityEngine.UI.Button)v;
        }

        /// <summary>
        /// ImageHero, ImageCharacter, ImageBg and ImageCostType2 all share the Image type, so their
        /// accessors differ only in which field they touch.
        /// </summary>
        static object get_ImageHero_6(ref object o)
        {
            return ((CastleItem)o).ImageHero;
        }
        static void set_ImageHero_6(ref object o, object v)
        {
            ((CastleItem)o).ImageHero = (UnityEngine.UI.Image)v;
        }

        static object get_OutlineDesName_7(ref object o)
        {
            return ((CastleItem)o).OutlineDesName;
        }
        static void set_OutlineDesName_7(ref object o, object v)
        {
            ((CastleItem)o).OutlineDesName = (UnityEngine.UI.Outline)v;
        }

        static object get_ImageCharacter_8(ref object o)
        {
            return ((CastleItem)o).ImageCharacter;
        }
        static void set_ImageCharacter_8(ref object o, object v)
        {
            ((CastleItem)o).ImageCharacter = (UnityEngine.UI.Image)v;
        }

        static object get_DesLimit_9(ref object o)
        {
            return ((CastleItem)o).DesLimit;
        }
        static void set_DesLimit_9(ref object o, object v)
        {
            ((CastleItem)o).DesLimit = (UnityEngine.UI.Text)v;
        }

        static object get_DesName_10(ref object o)
        {
            return ((CastleItem)o).DesName;
        }
        static void set_DesName_10(ref object o, object v)
        {
            ((CastleItem)o).DesName = (UnityEngine.UI.Text)v;
        }

        static object get_ImageBg_11(ref object o)
        {
            return ((CastleItem)o).ImageBg;
        }
        static void set_ImageBg_11(ref object o, object v)
        {
            ((CastleItem)o).ImageBg = (UnityEngine.UI.Image)v;
        }

        static object get_DesCostFood_12(ref object o)
        {
            return ((CastleItem)o).DesCostFood;
        }
        static void set_DesCostFood_12(ref object o, object v)
        {
            ((CastleItem)o).DesCostFood = (TMPro.TextMeshProUGUI)v;
        }

        static object get_DesCostCoin_13(ref object o)
        {
            return ((CastleItem)o).DesCostCoin;
        }
        static void set_DesCostCoin_13(ref object o, object v)
        {
            ((CastleItem)o).DesCostCoin = (TMPro.TextMeshProUGUI)v;
        }

        static object get_DesHeroState_14(ref object o)
        {
            return ((CastleItem)o).DesHeroState;
        }
        static void set_DesHeroState_14(ref object o, object v)
        {
            ((CastleItem)o).DesHeroState = (UnityEngine.UI.Text)v;
        }

        /// <summary>
        /// Returns the list instance held by the field, not a copy, so adding or removing entries
        /// from script code changes the CastleItem's own Stars list.
        /// </summary>
        static object get_Stars_15(ref object o)
        {
            return ((CastleItem)o).Stars;
        }
        /// <summary>
        /// Replaces the whole list reference; a value that is a List of another element type fails
        /// the cast, since generic List types do not convert between element types.
        /// </summary>
        static void set_Stars_15(ref object o, object v)
        {
            ((CastleItem)o).Stars = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }

        static object get_ImageCostType2_16(ref object o)
        {
            return ((CastleItem)o).ImageCostType2;
        }
        static void set_ImageCostType2_16(ref object o, object v)
        {
            ((CastleItem)o).ImageCostType2 = (UnityEngine.UI.Image)v;
        }

        static object get_BtnSelf_17(ref object o)
        {
            return ((CastleItem)o).BtnSelf;
        }
        static void set_BtnSelf_17(ref object o, object v)
        {
            ((CastleItem)o).BtnSelf = (UnityEngine.UI.Button)v;
        }

        /// <summary>
        /// Same pattern as the other Button fields, BtnEmploy, BtnNeutralRecruit and BtnSelf, read
        /// straight from the cast target.
        /// </summary>
        static object get_BtnBuy_18(ref object o)
        {
            return ((CastleItem)o).BtnBuy;
        }
        /// <summary>
        /// The last setter; like the rest, it does no check beyond the casts, so the stored value
        /// is exactly what the script passed in.
        /// </summary>
        static void set_BtnBuy_18(ref object o, object v)
        {
            ((CastleItem)o).BtnBuy = (UnityEngine.UI.Button)v;
        }


    }
}
