/*
 * Lets interpreted code read and write three fields of EditorTeamPositionView without a reflection
 * call on each access. Register locates each field by name and registers a getter and a setter
 * that cast the boxed owner and value to their CLR types. The two list fields hand out the list
 * objects themselves, so changes made through them are seen by the view.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class EditorTeamPositionView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These flags admit both public and private fields, but only those declared on
            // EditorTeamPositionView, not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::EditorTeamPositionView);

            field = type.GetField("DragItems", flag);
            app.RegisterCLRFieldGetter(field, get_DragItems_0);
            app.RegisterCLRFieldSetter(field, set_DragItems_0);
            field = type.GetField("DropItems", flag);
            app.RegisterCLRFieldGetter(field, get_DropItems_1);
            app.RegisterCLRFieldSetter(field, set_DropItems_1);
            field = type.GetField("BtnStore", flag);
            app.RegisterCLRFieldGetter(field, get_BtnStore_2);
            app.RegisterCLRFieldSetter(field, set_BtnStore_2);


        }
        /// <summary>
        /// o must be the EditorTeamPositionView instance; any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        static object get_DragItems_0(ref object o)
        {
            return ((global::EditorTeamPositionView)o).DragItems;
        }
        /// <summary>
        /// Replaces the whole list rather than its contents; v must be a List&lt;MyDragUi&gt; or
        /// null.
        /// </summary>
        static void set_DragItems_0(ref object o, object v)
        {
            ((global::EditorTeamPositionView)o).DragItems = (System.Collections.Generic.List<MyDragUi>)v;
        }
        static object get_DropItems_1(ref object o)
        {
            return ((global::EditorTeamPositionView)o).DropItems;
        }
        static void set_DropItems_1(ref object o, object v)
        {
            ((global::EditorTeamPositionView)o).DropItems = (System.Collections.Generic.List<MyDropUi>)v;
        }
        static object get_BtnStore_2(ref object o)
        {
            return ((global::EditorTeamPositionView)o).BtnStore;
        }
        /// <summary>
        /// The GameObject in v replaces the previous reference, and a null v clears it.
        /// </summary>
        static void set_BtnStore_2(ref object o, object v)
        {
            ((global::EditorTeamPositionView)o).BtnStore = (UnityEngine.GameObject)v;
        }
    }
}
