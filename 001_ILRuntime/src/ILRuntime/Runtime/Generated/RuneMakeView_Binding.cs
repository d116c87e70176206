/*
 * Registers direct getters and setters for four fields of RuneMakeView with an ILRuntime
 * AppDomain. The four fields are a list of RuneMakeViewItem, two Text fields and a list of
 * GameObject. Each accessor casts the untyped instance to RuneMakeView and reads or writes one
 * field, and each setter casts its value to the exact declared type.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated {
    internal unsafe class RuneMakeView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(RuneMakeView);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_0);
            app.RegisterCLRFieldSetter(field, set_Items_0);
            field = type.GetField("DesCoin", flag);
            app.RegisterCLRFieldGetter(field, get_DesCoin_1);
            app.RegisterCLRFieldSetter(field, set_DesCoin_1);
            field = type.GetField("DesStone", flag);
            app.RegisterCLRFieldGetter(field, get_DesStone_2);
            app.RegisterCLRFieldSetter(field, set_DesStone_2);
            field = type.GetField("TabBtn", flag);
            app.RegisterCLRFieldGetter(field, get_TabBtn_3);
            app.RegisterCLRFieldSetter(field, set_TabBtn_3);


        }



        static object get_Items_0(ref object o)
        {
            return ((RuneMakeView)o).Items;
        }
        /// <summary>
        /// The cast needs exactly List&lt;RuneMakeViewItem&gt;; a list with any other element type
        /// throws rather than being converted, while null clears the field.
        /// </summary>
        static void set_Items_0(ref object o, object v)
        {
            ((RuneMakeView)o).Items = (System.Collections.Generic.List<RuneMakeViewItem>)v;
        }
        static object get_DesCoin_1(ref object o)
        {
            return ((RuneMakeView)o).DesCoin;
        }
        static void set_DesCoin_1(ref object o, object v)
        {
            ((RuneMakeView)o).DesCoin = (UnityEngine.UI.Text)v;
        }
        static object get_DesStone_2(ref object o)
        {
            return ((RuneMakeView)o).DesStone;
        }
        static void set_DesStone_2(ref object o, object v)
        {
            ((RuneMakeView)o).DesStone = (UnityEngine.UI.Text)v;
        }
        static object get_TabBtn_3(ref object o)
        {
            return ((RuneMakeView)o).TabBtn;
        }
        /// <summary>
        /// TabBtn must be exactly List&lt;GameObject&gt;; a List of Button or of another component
        /// type fails the cast.
        /// </summary>
        static void set_TabBtn_3(ref object o, object v)
        {
            ((RuneMakeView)o).TabBtn = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }


    }
}
