/*
 * Makes six public fields of AdventureHeroItem readable and writable from ILRuntime-interpreted
 * code. Register looks each field up by name and gives the AppDomain a getter and a setter for it.
 * The shared static field slot is overwritten on each lookup, so the lookups and registrations
 * must stay paired in order. Every field handled here has a reference type (UI components, a Spine
 * graphic and a string), so values pass through without boxing and a null value is accepted by
 * each setter.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AdventureHeroItem_Binding
    {
        /// <summary>
        /// Scratch slot for Register: it holds the FieldInfo being bound, and each lookup replaces
        /// it.
        /// </summary>
        static FieldInfo field;
        static Type[] args;
        static Type type = typeof(AdventureHeroItem);

        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate sliderHpGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate sliderHpSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desHpGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desHpSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desCountGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desCountSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desNameGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desNameSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate idGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate idSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate skeletonGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate skeletonSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means a public field that AdventureHeroItem inherits from a base type
            // is not matched; only fields it declares itself are.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            field = type.GetField("SliderHp", flag);
            app.RegisterCLRFieldGetter(field, get_SliderHp_0);
            app.RegisterCLRFieldSetter(field, set_SliderHp_0);
            field = type.GetField("DesHp", flag);
            app.RegisterCLRFieldGetter(field, get_DesHp_1);
            app.RegisterCLRFieldSetter(field, set_DesHp_1);
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_2);
            app.RegisterCLRFieldSetter(field, set_DesCount_2);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_3);
            app.RegisterCLRFieldSetter(field, set_DesName_3);
            // The lookup uses the exact, case-sensitive name "Id"; a field named differently is
            // not found and GetField returns null.
            field = type.GetField("Id", flag);
            app.RegisterCLRFieldGetter(field, get_Id_4);
            app.RegisterCLRFieldSetter(field, set_Id_4);
            field = type.GetField("Skeleton", flag);
            app.RegisterCLRFieldGetter(field, get_Skeleton_5);
            app.RegisterCLRFieldSetter(field, set_Skeleton_5);


        }



        /// <summary>
        /// A null o throws NullReferenceException; an o of another type throws InvalidCastException
        /// before SliderHp is read.
        /// </summary>
        static object get_SliderHp_0(ref object o)
        {
            return ((AdventureHeroItem)o).SliderHp;
        }

        static void set_SliderHp_0(ref object o, object v)
        {
            ((AdventureHeroItem)o).SliderHp = (UnityEngine.UI.Slider)v;
        }

        static object get_DesHp_1(ref object o)
        {
            return ((AdventureHeroItem)o).DesHp;
        }

        /// <summary>
        /// DesHp takes a TextMeshProUGUI while DesCount and DesName take UnityEngine.UI.Text, so a
        /// component of the wrong kind throws InvalidCastException at this cast.
        /// </summary>
        static void set_DesHp_1(ref object o, object v)
        {
            ((AdventureHeroItem)o).DesHp = (TMPro.TextMeshProUGUI)v;
        }

        static object get_DesCount_2(ref object o)
        {
            return ((AdventureHeroItem)o).DesCount;
        }

        /// <summary>
        /// Stores the Text reference itself, so later changes to that component are seen through
        /// DesCount.
        /// </summary>
        static void set_DesCount_2(ref object o, object v)
        {
            ((AdventureHeroItem)o).DesCount = (UnityEngine.UI.Text)v;
        }

        static object get_DesName_3(ref object o)
        {
            return ((AdventureHeroItem)o).DesName;
        }

        static void set_DesName_3(ref object o, object v)
        {
            ((AdventureHeroItem)o).DesName = (UnityEngine.UI.Text)v;
        }

        static object get_Id_4(ref object o)
        {
            return ((AdventureHeroItem)o).Id;
        }

        /// <summary>
        /// Any string, including null, is assigned as given; the cast only rejects values that are
        /// not strings.
        /// </summary>
        static void set_Id_4(ref object o, object v)
        {
            ((AdventureHeroItem)o).Id = (System.String)v;
        }

        /// <summary>
        /// Returns the reference held in Skeleton without copying it, so changes made through the
        /// result affect the same Spine graphic.
        /// </summary>
        static object get_Skeleton_5(ref object o)
        {
            return ((AdventureHeroItem)o).Skeleton;
        }

        /// <summary>
        /// The value must already be a Spine.Unity.SkeletonGraphic; the cast from object performs
        /// no conversion.
        /// </summary>
        static void set_Skeleton_5(ref object o, object v)
        {
            ((AdventureHeroItem)o).Skeleton = (Spine.Unity.SkeletonGraphic)v;
        }


    }
}
