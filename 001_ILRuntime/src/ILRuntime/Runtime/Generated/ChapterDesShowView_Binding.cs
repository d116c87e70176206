/*
 * Registers typed getter and setter delegates with an ILRuntime AppDomain for the two fields of
 * ChapterDesShowView, a Text and a TypeWriterFade, using the same cast-then-access pattern as the
 * other binding classes.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class ChapterDesShowView_Binding
    {
        static private object get_Des_0(ref object o)
        {
            return ((ChapterDesShowView)o).Des;
        }
        static private void set_Des_0(ref object o, object v)
        {
            ((ChapterDesShowView)o).Des = (UnityEngine.UI.Text)v;
        }
        static private object get_TypeWriterFade_1(ref object o)
        {
            return ((ChapterDesShowView)o).TypeWriterFade;
        }
        /// <summary>
        /// A value of any other type makes the cast throw InvalidCastException.
        /// </summary>
        static private void set_TypeWriterFade_1(ref object o, object v)
        {
            ((ChapterDesShowView)o).TypeWriterFade = (TypeWriterFade)v;
        }


        static public void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field; 
            System.Type[] args;
            Type type = typeof(ChapterDesShowView);
            // The field names are matched exactly, so renaming a field in the view means changing
            // its string here too.
            field = type.GetField("Des", flag);
            app.RegisterCLRFieldGetter(field, get_Des_0);
            app.RegisterCLRFieldSetter(field, set_Des_0);
            field = type.GetField("TypeWriterFade", flag);
            app.RegisterCLRFieldGetter(field, get_TypeWriterFade_1);
            app.RegisterCLRFieldSetter(field, set_TypeWriterFade_1);


        }
    }
}
