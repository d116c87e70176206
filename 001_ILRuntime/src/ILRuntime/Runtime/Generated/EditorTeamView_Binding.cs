/*
 * Wires nine public fields of EditorTeamView into an ILRuntime AppDomain so that interpreted
 * script code can read and write them through direct typed delegates. Register looks up each field
 * by name with reflection once. It then hands the resulting FieldInfo, with a matching static
 * getter and setter, to the AppDomain. Each accessor receives the target instance as an object,
 * casts it to EditorTeamView and touches a single field. Getters box int fields such as
 * TempHeroCount, and setters cast the incoming object back to the field's declared type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class EditorTeamView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared directly on EditorTeamView match. DeclaredOnly leaves
            // out any field inherited from a base class, and Static lets a static field of the
            // same name match as well.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(EditorTeamView);

            // GetField is case-sensitive here, so each name must match the declaration exactly.
            // The same FieldInfo goes to both the getter and the setter registration, which ties
            // the pair to one field.
            field = type.GetField("TabList", flag);
            app.RegisterCLRFieldGetter(field, get_TabList_0);
            app.RegisterCLRFieldSetter(field, set_TabList_0);
            field = type.GetField("MapShow", flag);
            app.RegisterCLRFieldGetter(field, get_MapShow_1);
            app.RegisterCLRFieldSetter(field, set_MapShow_1);
            field = type.GetField("TempHeroCount", flag);
            app.RegisterCLRFieldGetter(field, get_TempHeroCount_2);
            app.RegisterCLRFieldSetter(field, set_TempHeroCount_2);
            field = type.GetField("BagCurPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagCurPage_3);
            app.RegisterCLRFieldSetter(field, set_BagCurPage_3);
            field = type.GetField("BagMgr", flag);
            app.RegisterCLRFieldGetter(field, get_BagMgr_4);
            app.RegisterCLRFieldSetter(field, set_BagMgr_4);
            field = type.GetField("BagMaxPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagMaxPage_5);
            app.RegisterCLRFieldSetter(field, set_BagMaxPage_5);
            field = type.GetField("BtnSetPos", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSetPos_6);
            app.RegisterCLRFieldSetter(field, set_BtnSetPos_6);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_7);
            app.RegisterCLRFieldSetter(field, set_Items_7);
            field = type.GetField("DesTip", flag);
            app.RegisterCLRFieldGetter(field, get_DesTip_8);
            app.RegisterCLRFieldSetter(field, set_DesTip_8);


        }



        /// <summary>
        /// The numeric suffix follows the registration order in Register, so get_X_n and set_X_n
        /// always refer to the same field.
        /// </summary>
        static object get_TabList_0(ref object o)
        {
            return ((EditorTeamView)o).TabList;
        }

        /// <summary>
        /// A null v is stored as null in this reference-typed field, while a value of any other
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        static void set_TabList_0(ref object o, object v)
        {
            ((EditorTeamView)o).TabList = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }

        static object get_MapShow_1(ref object o)
        {
            return ((EditorTeamView)o).MapShow;
        }

        static void set_MapShow_1(ref object o, object v)
        {
            ((EditorTeamView)o).MapShow = (System.Collections.Generic.List<UnityEngine.UI.Image>)v;
        }

        /// <summary>
        /// The int field is boxed on return, so each read through this getter allocates a new
        /// object.
        /// </summary>
        static object get_TempHeroCount_2(ref object o)
        {
            return ((EditorTeamView)o).TempHeroCount;
        }

        /// <summary>
        /// The cast unboxes v, so v must be a boxed Int32 exactly; a boxed long or short, or null,
        /// throws instead of being converted.
        /// </summary>
        static void set_TempHeroCount_2(ref object o, object v)
        {
            ((EditorTeamView)o).TempHeroCount = (System.Int32)v;
        }

        static object get_BagCurPage_3(ref object o)
        {
            return ((EditorTeamView)o).BagCurPage;
        }

        static void set_BagCurPage_3(ref object o, object v)
        {
            ((EditorTeamView)o).BagCurPage = (System.Int32)v;
        }

        static object get_BagMgr_4(ref object o)
        {
            return ((EditorTeamView)o).BagMgr;
        }

        static void set_BagMgr_4(ref object o, object v)
        {
            ((EditorTeamView)o).BagMgr = (global::BagMgr)v;
        }

        static object get_BagMaxPage_5(ref object o)
        {
            return ((EditorTeamView)o).BagMaxPage;
        }

        static void set_BagMaxPage_5(ref object o, object v)
        {
            ((EditorTeamView)o).BagMaxPage = (System.Int32)v;
        }

        static object get_BtnSetPos_6(ref object o)
        {
            return ((EditorTeamView)o).BtnSetPos;
        }

        static void set_BtnSetPos_6(ref object o, object v)
        {
            ((EditorTeamView)o).BtnSetPos = (UnityEngine.GameObject)v;
        }

        static object get_Items_7(ref object o)
        {
            return ((EditorTeamView)o).Items;
        }

        static void set_Items_7(ref object o, object v)
        {
            ((EditorTeamView)o).Items = (System.Collections.Generic.List<EditorTeamItem>)v;
        }

        static object get_DesTip_8(ref object o)
        {
            return ((EditorTeamView)o).DesTip;
        }

        static void set_DesTip_8(ref object o, object v)
        {
            ((EditorTeamView)o).DesTip = (UnityEngine.UI.Text)v;
        }


    }
}
