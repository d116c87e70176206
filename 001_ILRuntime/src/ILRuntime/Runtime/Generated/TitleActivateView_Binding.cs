/*
 * Gives interpreted code direct read and write access to seven public fields of TitleActivateView.
 * Register finds each field by name and registers a getter and setter pair with the app domain.
 * Each delegate casts the object to TitleActivateView and reads or assigns the field, and setters
 * cast the value to the field's type. The numeric suffix of each accessor follows the order in
 * which fields are registered, 0 to 6.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class TitleActivateView_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate takeTitlesGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate takeTitlesSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desMiaoShuGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desMiaoShuSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desSoulGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desSoulSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objSelectGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objSelectSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate roleFreeTitlesGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate roleFreeTitlesSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate herosGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate herosSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate btnAddGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate btnAddSetter;


        /// <summary>
        /// Must run on the app domain before interpreted code touches these fields, so accesses go
        /// through the delegates below.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on TitleActivateView itself, so
            // inherited fields are not found by these names.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(TitleActivateView);

            field = type.GetField("TakeTitles", flag);
            app.RegisterCLRFieldGetter(field, get_TakeTitles_0);
            app.RegisterCLRFieldSetter(field, set_TakeTitles_0);
            field = type.GetField("DesMiaoShu", flag);
            app.RegisterCLRFieldGetter(field, get_DesMiaoShu_1);
            app.RegisterCLRFieldSetter(field, set_DesMiaoShu_1);
            field = type.GetField("DesSoul", flag);
            app.RegisterCLRFieldGetter(field, get_DesSoul_2);
            app.RegisterCLRFieldSetter(field, set_DesSoul_2);
            field = type.GetField("ObjSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelect_3);
            app.RegisterCLRFieldSetter(field, set_ObjSelect_3);
            field = type.GetField("RoleFreeTitles", flag);
            app.RegisterCLRFieldGetter(field, get_RoleFreeTitles_4);
            app.RegisterCLRFieldSetter(field, set_RoleFreeTitles_4);
            field = type.GetField("Heros", flag);
            app.RegisterCLRFieldGetter(field, get_Heros_5);
            app.RegisterCLRFieldSetter(field, set_Heros_5);
            field = type.GetField("BtnAdd", flag);
            app.RegisterCLRFieldGetter(field, get_BtnAdd_6);
            app.RegisterCLRFieldSetter(field, set_BtnAdd_6);


        }


        /// <summary>
        /// o carries the TitleActivateView instance and the field comes back as object. Passing an
        /// object of another type throws InvalidCastException.
        /// </summary>
        static object get_TakeTitles_0(ref object o)
        {
            return ((TitleActivateView)o).TakeTitles;
        }

        /// <summary>
        /// A null v stores null, and a v that is not a List&lt;UiSlot&gt; throws
        /// InvalidCastException.
        /// </summary>
        static void set_TakeTitles_0(ref object o, object v)
        {
            ((TitleActivateView)o).TakeTitles = (System.Collections.Generic.List<UiSlot>)v;
        }

        /// <summary>
        /// The field is a UnityEngine.UI.Text, returned as is.
        /// </summary>
        static object get_DesMiaoShu_1(ref object o)
        {
            return ((TitleActivateView)o).DesMiaoShu;
        }

        /// <summary>
        /// Takes a UnityEngine.UI.Text, unlike DesSoul, which needs a TextMeshProUGUI.
        /// </summary>
        static void set_DesMiaoShu_1(ref object o, object v)
        {
            ((TitleActivateView)o).DesMiaoShu = (UnityEngine.UI.Text)v;
        }

        /// <summary>
        /// The field is a TMPro.TextMeshProUGUI.
        /// </summary>
        static object get_DesSoul_2(ref object o)
        {
            return ((TitleActivateView)o).DesSoul;
        }

        /// <summary>
        /// v must be a TextMeshProUGUI or null. A plain UnityEngine.UI.Text, which DesMiaoShu
        /// takes, fails this cast.
        /// </summary>
        static void set_DesSoul_2(ref object o, object v)
        {
            ((TitleActivateView)o).DesSoul = (TMPro.TextMeshProUGUI)v;
        }

        /// <summary>
        /// The field is a Transform, not a GameObject.
        /// </summary>
        static object get_ObjSelect_3(ref object o)
        {
            return ((TitleActivateView)o).ObjSelect;
        }

        /// <summary>
        /// Takes a Transform. Passing the GameObject itself fails the cast, unlike BtnAdd, which
        /// stores a GameObject.
        /// </summary>
        static void set_ObjSelect_3(ref object o, object v)
        {
            ((TitleActivateView)o).ObjSelect = (UnityEngine.Transform)v;
        }

        /// <summary>
        /// Returns the list itself, so changes made through it show on the view.
        /// </summary>
        static object get_RoleFreeTitles_4(ref object o)
        {
            return ((TitleActivateView)o).RoleFreeTitles;
        }

        /// <summary>
        /// Same list type as TakeTitles and Heros, so any List&lt;UiSlot&gt; is accepted.
        /// </summary>
        static void set_RoleFreeTitles_4(ref object o, object v)
        {
            ((TitleActivateView)o).RoleFreeTitles = (System.Collections.Generic.List<UiSlot>)v;
        }

        /// <summary>
        /// Returns the Heros list itself.
        /// </summary>
        static object get_Heros_5(ref object o)
        {
            return ((TitleActivateView)o).Heros;
        }

        /// <summary>
        /// Replaces the whole list; v must be a List&lt;UiSlot&gt; or null.
        /// </summary>
        static void set_Heros_5(ref object o, object v)
        {
            ((TitleActivateView)o).Heros = (System.Collections.Generic.List<UiSlot>)v;
        }

        /// <summary>
        /// The field is a GameObject.
        /// </summary>
        static object get_BtnAdd_6(ref object o)
        {
            return ((TitleActivateView)o).BtnAdd;
        }

        /// <summary>
        /// v must be a GameObject or null. A component such as a Button fails the cast.
        /// </summary>
        static void set_BtnAdd_6(ref object o, object v)
        {
            ((TitleActivateView)o).BtnAdd = (UnityEngine.GameObject)v;
        }


    }
}
