/*
 * Binds the two public fields of MyDragUi, CurPosition and Icon, to an ILRuntime AppDomain with
 * one getter and one setter each, so interpreted code reaches them through direct casts on the
 * target object.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class MyDragUi_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_CurPosition_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_CurPosition_0;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate getter_Icon_1;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate setter_Icon_1;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::MyDragUi);

            field = type.GetField("CurPosition", flag);
            app.RegisterCLRFieldGetter(field, get_CurPosition_0);
            app.RegisterCLRFieldSetter(field, set_CurPosition_0);
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_1);
            app.RegisterCLRFieldSetter(field, set_Icon_1);

        }



        /// <summary>
        /// CurPosition is a Vector2Int struct, so returning it as object boxes a copy of it.
        /// Changing that copy does not change the stored position.
        /// </summary>
        static object get_CurPosition_0(ref object o)
        {
            return ((global::MyDragUi)o).CurPosition;
        }
        /// <summary>
        /// v must be a boxed Vector2Int. Unboxing null throws NullReferenceException, and a boxed
        /// Vector2 throws InvalidCastException.
        /// </summary>
        static void set_CurPosition_0(ref object o, object v)
        {
            ((global::MyDragUi)o).CurPosition = (UnityEngine.Vector2Int)v;
        }
        static object get_Icon_1(ref object o)
        {
            // Icon is a reference type and is returned without copying.
            return ((global::MyDragUi)o).Icon;
        }
        static void set_Icon_1(ref object o, object v)
        {
            ((global::MyDragUi)o).Icon = (UnityEngine.UI.Image)v;
        }


    }
}
