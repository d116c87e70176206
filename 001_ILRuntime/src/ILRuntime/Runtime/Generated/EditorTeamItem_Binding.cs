/*
 * Exposes the three fields of EditorTeamItem to interpreted code through field accessors. Register
 * finds each field by name with reflection and hands the domain a getter and setter pair; no
 * methods are redirected. Each accessor casts the boxed owner o to EditorTeamItem, and each setter
 * also casts the value v to the field's type.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class EditorTeamItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields that EditorTeamItem declares itself,
            // whether public or not.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::EditorTeamItem);

            field = type.GetField("ImageWord", flag);
            app.RegisterCLRFieldGetter(field, get_ImageWord_0);
            app.RegisterCLRFieldSetter(field, set_ImageWord_0);
            field = type.GetField("ImageCharacter", flag);
            app.RegisterCLRFieldGetter(field, get_ImageCharacter_1);
            app.RegisterCLRFieldSetter(field, set_ImageCharacter_1);
            field = type.GetField("BagItem", flag);
            app.RegisterCLRFieldGetter(field, get_BagItem_2);
            app.RegisterCLRFieldSetter(field, set_BagItem_2);


        }
        /// <summary>
        /// Returns the Image reference stored in the field; o must be an EditorTeamItem or the cast
        /// throws.
        /// </summary>
        static object get_ImageWord_0(ref object o)
        {
            return ((global::EditorTeamItem)o).ImageWord;
        }
        static void set_ImageWord_0(ref object o, object v)
        {
            ((global::EditorTeamItem)o).ImageWord = (UnityEngine.UI.Image)v;
        }
        static object get_ImageCharacter_1(ref object o)
        {
            return ((global::EditorTeamItem)o).ImageCharacter;
        }
        static void set_ImageCharacter_1(ref object o, object v)
        {
            ((global::EditorTeamItem)o).ImageCharacter = (UnityEngine.UI.Image)v;
        }
        static object get_BagItem_2(ref object o)
        {
            return ((global::EditorTeamItem)o).BagItem;
        }
        /// <summary>
        /// A null v stores null, and any object that is not a BagItem throws InvalidCastException.
        /// </summary>
        static void set_BagItem_2(ref object o, object v)
        {
            ((global::EditorTeamItem)o).BagItem = (BagItem)v;
        }
    }
}
