/*
 * Exposes five public fields of AdventureBlank to ILRuntime-interpreted code by registering a
 * getter and a setter delegate for each with the AppDomain in Register. Every accessor receives
 * the target as object and casts it to AdventureBlank. Getters return the field as object, and
 * setters cast the incoming object to the field's declared type. Three of the fields (Vector2Int,
 * Color, bool) are value types, so their values cross this boundary boxed.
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
    unsafe class AdventureBlank_Binding
    {
        /// <summary>
        /// Reused for every lookup in Register, so each GetField result must be registered before
        /// the next lookup replaces it.
        /// </summary>
        static FieldInfo field;
        static Type[] args;
        static Type type = typeof(AdventureBlank);

        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate posXyGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate posXySetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate spriteRendererGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate spriteRendererSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate colorSelfGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate colorSelfSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate pathParentGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate pathParentSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate isBlockAreaGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate isBlockAreaSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared directly on AdventureBlank match these flags; an
            // inherited field of the same name would not be found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            field = type.GetField("PosXy", flag);
            app.RegisterCLRFieldGetter(field, get_PosXy_0);
            app.RegisterCLRFieldSetter(field, set_PosXy_0);
            field = type.GetField("SpriteRenderer", flag);
            app.RegisterCLRFieldGetter(field, get_SpriteRenderer_1);
            app.RegisterCLRFieldSetter(field, set_SpriteRenderer_1);
            field = type.GetField("ColorSelf", flag);
            app.RegisterCLRFieldGetter(field, get_ColorSelf_2);
            app.RegisterCLRFieldSetter(field, set_ColorSelf_2);
            field = type.GetField("PathParent", flag);
            app.RegisterCLRFieldGetter(field, get_PathParent_3);
            app.RegisterCLRFieldSetter(field, set_PathParent_3);
            field = type.GetField("IsBlockArea", flag);
            app.RegisterCLRFieldGetter(field, get_IsBlockArea_4);
            app.RegisterCLRFieldSetter(field, set_IsBlockArea_4);


        }



        /// <summary>
        /// PosXy is a Vector2Int struct, so the caller gets a boxed copy; changing that copy does
        /// not move the blank's stored position.
        /// </summary>
        static object get_PosXy_0(ref object o)
        {
            return ((AdventureBlank)o).PosXy;
        }

        /// <summary>
        /// Unboxing requires v to be a boxed Vector2Int exactly: a boxed Vector2 throws
        /// InvalidCastException and a null v throws NullReferenceException.
        /// </summary>
        static void set_PosXy_0(ref object o, object v)
        {
            ((AdventureBlank)o).PosXy = (UnityEngine.Vector2Int)v;
        }

        static object get_SpriteRenderer_1(ref object o)
        {
            return ((AdventureBlank)o).SpriteRenderer;
        }

        static void set_SpriteRenderer_1(ref object o, object v)
        {
            ((AdventureBlank)o).SpriteRenderer = (UnityEngine.SpriteRenderer)v;
        }

        static object get_ColorSelf_2(ref object o)
        {
            return ((AdventureBlank)o).ColorSelf;
        }

        /// <summary>
        /// Unboxed the same way, so v must be a boxed UnityEngine.Color; a boxed Color32 is
        /// rejected even though Color32 converts to Color in ordinary code.
        /// </summary>
        static void set_ColorSelf_2(ref object o, object v)
        {
            ((AdventureBlank)o).ColorSelf = (UnityEngine.Color)v;
        }

        static object get_PathParent_3(ref object o)
        {
            return ((AdventureBlank)o).PathParent;
        }

        /// <summary>
        /// Since AdventureBlank holds a field of its own type it must be a class, so this
        /// assignment changes the shared instance o points to, and a null v is accepted.
        /// </summary>
        static void set_PathParent_3(ref object o, object v)
        {
            ((AdventureBlank)o).PathParent = (AdventureBlank)v;
        }

        static object get_IsBlockArea_4(ref object o)
        {
            return ((AdventureBlank)o).IsBlockArea;
        }

        /// <summary>
        /// A boxed bool is required; a boxed 0 or 1 integer throws InvalidCastException rather than
        /// being read as false or true.
        /// </summary>
        static void set_IsBlockArea_4(ref object o, object v)
        {
            ((AdventureBlank)o).IsBlockArea = (System.Boolean)v;
        }


    }
}
