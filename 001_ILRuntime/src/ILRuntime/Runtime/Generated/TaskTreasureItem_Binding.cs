/*
 * Exposes four public fields of TaskTreasureItem to interpreted code: two GameObjects, an Animator
 * and a Text. Register looks each field up by name and attaches a getter and setter. These cast
 * the boxed target to TaskTreasureItem, and the setters also cast the new value to the field's
 * type before assigning.
 */
using System;
using System.Reflection;
using UnityEngine.UI;

namespace ILRuntime.Runtime.Generated
{
    unsafe class TaskTreasureItem_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objCloseGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objCloseSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objOpenGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objOpenSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate animatorGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate animatorSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desCountGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desCountSetter;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Same flag set as the other field bindings: public fields declared directly on
            // TaskTreasureItem, static or instance.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(TaskTreasureItem);

            field = type.GetField("ObjClose", flag);
            app.RegisterCLRFieldGetter(field, get_ObjClose_0);
            app.RegisterCLRFieldSetter(field, set_ObjClose_0);
            field = type.GetField("ObjOpen", flag);
            app.RegisterCLRFieldGetter(field, get_ObjOpen_1);
            app.RegisterCLRFieldSetter(field, set_ObjOpen_1);
            // The field is named Animator and has type UnityEngine.Animator; GetField matches on
            // the name string only.
            field = type.GetField("Animator", flag);
            app.RegisterCLRFieldGetter(field, get_Animator_2);
            app.RegisterCLRFieldSetter(field, set_Animator_2);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_3);
            app.RegisterCLRFieldSetter(field, set_DesCount_3);


        }



        /// <summary>
        /// Casting o throws if the target is not a TaskTreasureItem.
        /// </summary>
        static object get_ObjClose_0(ref object o)
        {
            return ((TaskTreasureItem)o).ObjClose;
        }
        static void set_ObjClose_0(ref object o, object v)
        {
            ((TaskTreasureItem)o).ObjClose = (UnityEngine.GameObject)v;
        }
        static object get_ObjOpen_1(ref object o)
        {
            return ((TaskTreasureItem)o).ObjOpen;
        }
        static void set_ObjOpen_1(ref object o, object v)
        {
            ((TaskTreasureItem)o).ObjOpen = (UnityEngine.GameObject)v;
        }
        static object get_Animator_2(ref object o)
        {
            return ((TaskTreasureItem)o).Animator;
        }
        /// <summary>
        /// The value is cast to UnityEngine.Animator; null is accepted and clears the field.
        /// </summary>
        static void set_Animator_2(ref object o, object v)
        {
            ((TaskTreasureItem)o).Animator = (UnityEngine.Animator)v;
        }
        static object get_DesCount_3(ref object o)
        {
            return ((TaskTreasureItem)o).DesCount;
        }
        /// <summary>
        /// DesCount, index 3, is the last field registered; its setter takes a UnityEngine.UI.Text.
        /// </summary>
        static void set_DesCount_3(ref object o, object v)
        {
            ((TaskTreasureItem)o).DesCount = (UnityEngine.UI.Text)v;
        }


    }
}
