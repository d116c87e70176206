/*
 * Exposes eleven public fields of TaskItem to interpreted code through direct getter and setter
 * delegates: four GameObjects, six Texts and an Image. Register finds each field by name and pairs
 * it with one get_ and one set_ method. Each getter casts the boxed target to TaskItem and returns
 * the field. Each setter casts both the target and the new value, then assigns. The number at the
 * end of each method name is the field's position in the registration order, starting at 0.
 */
using System;
using System.Reflection;
using UnityEngine.UI;

namespace ILRuntime.Runtime.Generated
{
    unsafe class TaskItem_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate btnGetGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate btnGetSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate btnGoFinishGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate btnGoFinishSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate bgFinishGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate bgFinishSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate bgUnFinishGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate bgUnFinishSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desReward1Getter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desReward1Setter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desReward2Getter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desReward2Setter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desReward3Getter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desReward3Setter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desTitleGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desTitleSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desProGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desProSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desContentGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desContentSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate iconGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate iconSetter;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public together with both Instance and Static lets one lookup find a field whatever
            // its storage kind. DeclaredOnly limits the search to fields declared on TaskItem
            // itself, so a field inherited from a base type is not found by these calls.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(TaskItem);

            // Field names are matched exactly and case-sensitively, so each name here must track
            // the field in TaskItem.
            field = type.GetField("BtnGet", flag);
            // Getter and setter are registered under the same FieldInfo, so interpreted reads and
            // writes of BtnGet both go to this pair.
            app.RegisterCLRFieldGetter(field, get_BtnGet_0);
            app.RegisterCLRFieldSetter(field, set_BtnGet_0);
            field = type.GetField("BtnGoFinish", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGoFinish_1);
            app.RegisterCLRFieldSetter(field, set_BtnGoFinish_1);
            field = type.GetField("BgFinish", flag);
            app.RegisterCLRFieldGetter(field, get_BgFinish_2);
            app.RegisterCLRFieldSetter(field, set_BgFinish_2);
            field = type.GetField("BgUnFinish", flag);
            app.RegisterCLRFieldGetter(field, get_BgUnFinish_3);
            app.RegisterCLRFieldSetter(field, set_BgUnFinish_3);
            field = type.GetField("DesReward1", flag);
            app.RegisterCLRFieldGetter(field, get_DesReward1_4);
            app.RegisterCLRFieldSetter(field, set_DesReward1_4);
            field = type.GetField("DesReward2", flag);
            app.RegisterCLRFieldGetter(field, get_DesReward2_5);
            app.RegisterCLRFieldSetter(field, set_DesReward2_5);
            field = type.GetField("DesReward3", flag);
            app.RegisterCLRFieldGetter(field, get_DesReward3_6);
            app.RegisterCLRFieldSetter(field, set_DesReward3_6);
            field = type.GetField("DesTitle", flag);
            app.RegisterCLRFieldGetter(field, get_DesTitle_7);
            app.RegisterCLRFieldSetter(field, set_DesTitle_7);
            field = type.GetField("DesPro", flag);
            app.RegisterCLRFieldGetter(field, get_DesPro_8);
            app.RegisterCLRFieldSetter(field, set_DesPro_8);
            field = type.GetField("DesContent", flag);
            app.RegisterCLRFieldGetter(field, get_DesContent_9);
            app.RegisterCLRFieldSetter(field, set_DesContent_9);
            // Icon is the eleventh field registered, hence the suffix _10.
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_10);
            app.RegisterCLRFieldSetter(field, set_Icon_10);


        }



        /// <summary>
        /// The target arrives boxed as object. The cast throws InvalidCastException if it is not a
        /// TaskItem, and a null target fails on the field access with NullReferenceException.
        /// </summary>
        static object get_BtnGet_0(ref object o)
        {
            return ((TaskItem)o).BtnGet;
        }
        /// <summary>
        /// A null value passes the GameObject cast and clears the field; a value of any other type
        /// makes the cast throw.
        /// </summary>
        static void set_BtnGet_0(ref object o, object v)
        {
            ((TaskItem)o).BtnGet = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// Same shape as the BtnGet pair; only the field name and index differ.
        /// </summary>
        static object get_BtnGoFinish_1(ref object o)
        {
            return ((TaskItem)o).BtnGoFinish;
        }
        static void set_BtnGoFinish_1(ref object o, object v)
        {
            ((TaskItem)o).BtnGoFinish = (UnityEngine.GameObject)v;
        }
        static object get_BgFinish_2(ref object o)
        {
            return ((TaskItem)o).BgFinish;
        }
        static void set_BgFinish_2(ref object o, object v)
        {
            ((TaskItem)o).BgFinish = (UnityEngine.GameObject)v;
        }
        static object get_BgUnFinish_3(ref object o)
        {
            return ((TaskItem)o).BgUnFinish;
        }
        static void set_BgUnFinish_3(ref object o, object v)
        {
            ((TaskItem)o).BgUnFinish = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// The Text fields start here. Their setters cast to UnityEngine.UI.Text, so passing a
        /// GameObject throws, even though the first four fields take GameObjects.
        /// </summary>
        static object get_DesReward1_4(ref object o)
        {
            return ((TaskItem)o).DesReward1;
        }
        static void set_DesReward1_4(ref object o, object v)
        {
            ((TaskItem)o).DesReward1 = (UnityEngine.UI.Text)v;
        }
        static object get_DesReward2_5(ref object o)
        {
            return ((TaskItem)o).DesReward2;
        }
        static void set_DesReward2_5(ref object o, object v)
        {
            ((TaskItem)o).DesReward2 = (UnityEngine.UI.Text)v;
        }
        static object get_DesReward3_6(ref object o)
        {
            return ((TaskItem)o).DesReward3;
        }
        static void set_DesReward3_6(ref object o, object v)
        {
            ((TaskItem)o).DesReward3 = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// DesTitle follows the three reward texts and takes index 7.
        /// </summary>
        static object get_DesTitle_7(ref object o)
        {
            return ((TaskItem)o).DesTitle;
        }
        static void set_DesTitle_7(ref object o, object v)
        {
            ((TaskItem)o).DesTitle = (UnityEngine.UI.Text)v;
        }
        static object get_DesPro_8(ref object o)
        {
            return ((TaskItem)o).DesPro;
        }
        static void set_DesPro_8(ref object o, object v)
        {
            ((TaskItem)o).DesPro = (UnityEngine.UI.Text)v;
        }
        static object get_DesContent_9(ref object o)
        {
            return ((TaskItem)o).DesContent;
        }
        /// <summary>
        /// Like every setter here, the field ends up holding the same reference the caller passed
        /// in.
        /// </summary>
        static void set_DesContent_9(ref object o, object v)
        {
            ((TaskItem)o).DesContent = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// Icon is read the same way as the other fields; only its setter differs, casting to
        /// UnityEngine.UI.Image.
        /// </summary>
        static object get_Icon_10(ref object o)
        {
            return ((TaskItem)o).Icon;
        }
        /// <summary>
        /// Assigning replaces the reference held by TaskItem; the Image object itself is not
        /// copied.
        /// </summary>
        static void set_Icon_10(ref object o, object v)
        {
            ((TaskItem)o).Icon = (UnityEngine.UI.Image)v;
        }


    }
}
