/*
 * Exposes the public fields of RuneView to ILRuntime's interpreter as pairs of direct getter and
 * setter delegates, so field reads and writes go through plain field access. Register runs against
 * an AppDomain: it looks up each field by name and hands its FieldInfo and two static accessors to
 * the domain. Each accessor receives the target as a boxed object and casts it to RuneView. The
 * getter then reads the field, and the setter casts the incoming value to the field's declared
 * type and assigns it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class RuneView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on RuneView itself, so a field
            // inherited from a base class is not found. Static and Instance together let the same
            // flags match either kind of field, and Public leaves out private fields.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public;

            Type[] args;
            // Every GetField below resolves against this type, and a name that does not match a
            // public field declared here yields a null FieldInfo.
            Type type = typeof(RuneView);

            FieldInfo field;
            // Each field gets a getter and a setter registered under the same FieldInfo. The
            // numeric suffix on the accessor names only keeps the nineteen pairs, numbered 0 to
            // 18, distinct from each other.
            field = type.GetField("BtnGoMake", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGoMake_0);
            app.RegisterCLRFieldSetter(field, set_BtnGoMake_0);
            field = type.GetField("BagMgr", flag);
            app.RegisterCLRFieldGetter(field, get_BagMgr_1);
            app.RegisterCLRFieldSetter(field, set_BagMgr_1);
            field = type.GetField("BagCurPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagCurPage_2);
            app.RegisterCLRFieldSetter(field, set_BagCurPage_2);
            field = type.GetField("BagMaxPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagMaxPage_3);
            app.RegisterCLRFieldSetter(field, set_BagMaxPage_3);
            field = type.GetField("ImageIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ImageIcon_4);
            app.RegisterCLRFieldSetter(field, set_ImageIcon_4);
            field = type.GetField("ImageRare", flag);
            app.RegisterCLRFieldGetter(field, get_ImageRare_5);
            app.RegisterCLRFieldSetter(field, set_ImageRare_5);
            field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_6);
            app.RegisterCLRFieldSetter(field, set_ImageType_6);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_7);
            app.RegisterCLRFieldSetter(field, set_DesName_7);
            field = type.GetField("DesSkill", flag);
            app.RegisterCLRFieldGetter(field, get_DesSkill_8);
            app.RegisterCLRFieldSetter(field, set_DesSkill_8);
            field = type.GetField("DesCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCoin_9);
            app.RegisterCLRFieldSetter(field, set_DesCoin_9);
            field = type.GetField("DesRuneStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesRuneStone_10);
            app.RegisterCLRFieldSetter(field, set_DesRuneStone_10);
            field = type.GetField("DesCostRuneStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostRuneStone_11);
            app.RegisterCLRFieldSetter(field, set_DesCostRuneStone_11);
            field = type.GetField("DesCostCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCostCoin_12);
            app.RegisterCLRFieldSetter(field, set_DesCostCoin_12);
            field = type.GetField("DesTitle", flag);
            app.RegisterCLRFieldGetter(field, get_DesTitle_13);
            app.RegisterCLRFieldSetter(field, set_DesTitle_13);
            field = type.GetField("ObjSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelect_14);
            app.RegisterCLRFieldSetter(field, set_ObjSelect_14);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_15);
            app.RegisterCLRFieldSetter(field, set_Items_15);
            field = type.GetField("ImageFrame", flag);
            app.RegisterCLRFieldGetter(field, get_ImageFrame_16);
            app.RegisterCLRFieldSetter(field, set_ImageFrame_16);
            field = type.GetField("BtnForge", flag);
            app.RegisterCLRFieldGetter(field, get_BtnForge_17);
            app.RegisterCLRFieldSetter(field, set_BtnForge_17);
            field = type.GetField("BtnSell", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSell_18);
            app.RegisterCLRFieldSetter(field, set_BtnSell_18);
        }

        /// <summary>
        /// The getters only read through o and never reassign it. The cast throws
        /// InvalidCastException if the object passed in is not a RuneView.
        /// </summary>
        static object get_BtnGoMake_0(ref object o)
        {
            return ((RuneView)o).BtnGoMake;
        }

        /// <summary>
        /// Assigning a field through the cast compiles only because RuneView is a reference type,
        /// so the write lands on the very object held in o. A null v passes the reference cast and
        /// sets the field to null.
        /// </summary>
        static void set_BtnGoMake_0(ref object o, object v)
        {
            ((RuneView)o).BtnGoMake = (UnityEngine.GameObject)v;
        }

        static object get_BagMgr_1(ref object o)
        {
            return ((RuneView)o).BagMgr;
        }

        /// <summary>
        /// Stores the given BagMgr reference as is, so the view and any other holder share one
        /// manager object.
        /// </summary>
        static void set_BagMgr_1(ref object o, object v)
        {
            ((RuneView)o).BagMgr = (BagMgr)v;
        }

        static object get_BagCurPage_2(ref object o)
        {
            // The int is boxed into a new object on return, so interpreted code receives a copy,
            // and changing that copy leaves the view's page untouched.
            return ((RuneView)o).BagCurPage;
        }

        /// <summary>
        /// Unboxing needs v to be exactly a boxed Int32: a boxed long or short throws
        /// InvalidCastException, and a null v throws NullReferenceException instead of converting
        /// to 0.
        /// </summary>
        static void set_BagCurPage_2(ref object o, object v)
        {
            ((RuneView)o).BagCurPage = (System.Int32)v;
        }

        static object get_BagMaxPage_3(ref object o)
        {
            return ((RuneView)o).BagMaxPage;
        }

        /// <summary>
        /// The same unboxing rule as BagCurPage applies here. Nothing in this setter compares the
        /// value with BagCurPage or checks it against zero.
        /// </summary>
        static void set_BagMaxPage_3(ref object o, object v)
        {
            ((RuneView)o).BagMaxPage = (System.Int32)v;
        }

        static object get_ImageIcon_4(ref object o)
        {
            return ((RuneView)o).ImageIcon;
        }

        /// <summary>
        /// The cast only checks the runtime type. Passing a GameObject into an Image field throws
        /// InvalidCastException rather than fetching an Image component from it.
        /// </summary>
        static void set_ImageIcon_4(ref object o, object v)
        {
            ((RuneView)o).ImageIcon = (UnityEngine.UI.Image)v;
        }

        static object get_ImageRare_5(ref object o)
        {
            return ((RuneView)o).ImageRare;
        }

        static void set_ImageRare_5(ref object o, object v)
        {
            ((RuneView)o).ImageRare = (UnityEngine.UI.Image)v;
        }

        static object get_ImageType_6(ref object o)
        {
            return ((RuneView)o).ImageType;
        }

        static void set_ImageType_6(ref object o, object v)
        {
            ((RuneView)o).ImageType = (UnityEngine.UI.Image)v;
        }

        static object get_DesName_7(ref object o)
        {
            return ((RuneView)o).DesName;
        }

        /// <summary>
        /// The Text fields all follow this pattern: the value must be a UnityEngine.UI.Text or
        /// null, and any other type throws.
        /// </summary>
        static void set_DesName_7(ref object o, object v)
        {
            ((RuneView)o).DesName = (UnityEngine.UI.Text)v;
        }

        static object get_DesSkill_8(ref object o)
        {
            return ((RuneView)o).DesSkill;
        }

        static void set_DesSkill_8(ref object o, object v)
        {
            ((RuneView)o).DesSkill = (UnityEngine.UI.Text)v;
        }

        static object get_DesCoin_9(ref object o)
        {
            return ((RuneView)o).DesCoin;
        }

        static void set_DesCoin_9(ref object o, object v)
        {
            ((RuneView)o).DesCoin = (UnityEngine.UI.Text)v;
        }

        static object get_DesRuneStone_10(ref object o)
        {
            return ((RuneView)o).DesRuneStone;
        }

        static void set_DesRuneStone_10(ref object o, object v)
        {
            ((RuneView)o).DesRuneStone = (UnityEngine.UI.Text)v;
        }

        static object get_DesCostRuneStone_11(ref object o)
        {
            return ((RuneView)o).DesCostRuneStone;
        }

        static void set_DesCostRuneStone_11(ref object o, object v)
        {
            ((RuneView)o).DesCostRuneStone = (UnityEngine.UI.Text)v;
        }

        static object get_DesCostCoin_12(ref object o)
        {
            return ((RuneView)o).DesCostCoin;
        }

        static void set_DesCostCoin_12(ref object o, object v)
        {
            ((RuneView)o).DesCostCoin = (UnityEngine.UI.Text)v;
        }

        static object get_DesTitle_13(ref object o)
        {
            return ((RuneView)o).DesTitle;
        }

        static void set_DesTitle_13(ref object o, object v)
        {
            ((RuneView)o).DesTitle = (UnityEngine.UI.Text)v;
        }

        static object get_ObjSelect_14(ref object o)
        {
            return ((RuneView)o).ObjSelect;
        }

        /// <summary>
        /// ObjSelect takes any GameObject or null, and the view's reference is replaced without
        /// touching the previous object.
        /// </summary>
        static void set_ObjSelect_14(ref object o, object v)
        {
            ((RuneView)o).ObjSelect = (UnityEngine.GameObject)v;
        }

        static object get_Items_15(ref object o)
        {
            // Returns the list instance itself, not a copy, so interpreted code that adds or
            // removes RuneItem entries changes the view's list in place.
            return ((RuneView)o).Items;
        }

        /// <summary>
        /// Replaces the whole list reference. The cast fails for any other collection type, even a
        /// RuneItem array, while a null v clears the field.
        /// </summary>
        static void set_Items_15(ref object o, object v)
        {
            ((RuneView)o).Items = (System.Collections.Generic.List<RuneItem>)v;
        }

        static object get_ImageFrame_16(ref object o)
        {
            return ((RuneView)o).ImageFrame;
        }

        static void set_ImageFrame_16(ref object o, object v)
        {
            ((RuneView)o).ImageFrame = (UnityEngine.UI.Image)v;
        }

        static object get_BtnForge_17(ref object o)
        {
            return ((RuneView)o).BtnForge;
        }

        static void set_BtnForge_17(ref object o, object v)
        {
            ((RuneView)o).BtnForge = (UnityEngine.GameObject)v;
        }

        static object get_BtnSell_18(ref object o)
        {
            return ((RuneView)o).BtnSell;
        }

        /// <summary>
        /// This is the last of the nineteen pairs. A new field on RuneView needs its own accessor
        /// pair here and matching registration lines in Register, or this class gives it no direct
        /// accessor.
        /// </summary>
        static void set_BtnSell_18(ref object o, object v)
        {
            ((RuneView)o).BtnSell = (UnityEngine.GameObject)v;
        }
    }
}
