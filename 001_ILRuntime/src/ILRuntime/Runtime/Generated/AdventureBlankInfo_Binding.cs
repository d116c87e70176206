/*
 * Lets code running in the ILRuntime interpreter read and write six public fields of
 * AdventureBlankInfo through delegates that Register hands to the AppDomain, one getter and one
 * setter per field. Register must run before interpreted code touches these fields. It looks each
 * field up by name through reflection, then registers two accessors against that FieldInfo. Each
 * accessor receives the target as object, casts it to AdventureBlankInfo and reads or assigns one
 * field, casting the incoming value to the field's declared type. The static field slot is shared
 * scratch state that Register overwrites once per field.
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
    unsafe class AdventureBlankInfo_Binding
    {
        /// <summary>
        /// Holds the FieldInfo that Register is binding at the moment; each GetField call replaces
        /// it, so a field's two registrations must come before the next lookup.
        /// </summary>
        static FieldInfo field;
        static Type[] args;
        /// <summary>
        /// Set by the static initializer before Register first runs, so every GetField call in
        /// Register has a type to search.
        /// </summary>
        static Type type = typeof(AdventureBlankInfo);

        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate blankTypeGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate blankTypeSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate showObjLinkGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate showObjLinkSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate configMapBuildGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate configMapBuildSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate configBaseGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate configBaseSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate configMapNpcGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate configMapNpcSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate configMapPropGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate configMapPropSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the search to fields declared on AdventureBlankInfo itself, so a
            // public field inherited from a base type is not found; Static alongside Instance lets
            // a static field of the matching name be found too. GetField returns null when no such
            // public field exists.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            field = type.GetField("BlankType", flag);
            app.RegisterCLRFieldGetter(field, get_BlankType_0);
            app.RegisterCLRFieldSetter(field, set_BlankType_0);
            // Reassigning field here is fine only because BlankType's getter and setter have
            // already been registered with the previous value.
            field = type.GetField("ShowObjLink", flag);
            app.RegisterCLRFieldGetter(field, get_ShowObjLink_1);
            app.RegisterCLRFieldSetter(field, set_ShowObjLink_1);
            field = type.GetField("ConfigMapBuild", flag);
            app.RegisterCLRFieldGetter(field, get_ConfigMapBuild_2);
            app.RegisterCLRFieldSetter(field, set_ConfigMapBuild_2);
            field = type.GetField("ConfigBase", flag);
            app.RegisterCLRFieldGetter(field, get_ConfigBase_3);
            app.RegisterCLRFieldSetter(field, set_ConfigBase_3);
            field = type.GetField("ConfigMapNpc", flag);
            app.RegisterCLRFieldGetter(field, get_ConfigMapNpc_4);
            app.RegisterCLRFieldSetter(field, set_ConfigMapNpc_4);
            field = type.GetField("ConfigMapProp", flag);
            app.RegisterCLRFieldGetter(field, get_ConfigMapProp_5);
            app.RegisterCLRFieldSetter(field, set_ConfigMapProp_5);


        }



        /// <summary>
        /// A null o throws NullReferenceException and an object of any other type throws
        /// InvalidCastException, before the field is read.
        /// </summary>
        static object get_BlankType_0(ref object o)
        {
            return ((AdventureBlankInfo)o).BlankType;
        }

        /// <summary>
        /// Casting from object applies no numeric or user-defined conversion, so a v of an
        /// unrelated type throws InvalidCastException instead of being converted to MapBlank.
        /// </summary>
        static void set_BlankType_0(ref object o, object v)
        {
            ((AdventureBlankInfo)o).BlankType = (MapBlank)v;
        }

        static object get_ShowObjLink_1(ref object o)
        {
            return ((AdventureBlankInfo)o).ShowObjLink;
        }

        /// <summary>
        /// GameObject is a reference type, so a null v is accepted and leaves ShowObjLink empty;
        /// the reference stored is the one passed in, with nothing copied.
        /// </summary>
        static void set_ShowObjLink_1(ref object o, object v)
        {
            ((AdventureBlankInfo)o).ShowObjLink = (UnityEngine.GameObject)v;
        }

        static object get_ConfigMapBuild_2(ref object o)
        {
            return ((AdventureBlankInfo)o).ConfigMapBuild;
        }

        /// <summary>
        /// Same pattern as the other setters: the value must already be a MapBuilding, or the cast
        /// throws before anything is assigned.
        /// </summary>
        static void set_ConfigMapBuild_2(ref object o, object v)
        {
            ((AdventureBlankInfo)o).ConfigMapBuild = (MapBuilding)v;
        }

        static object get_ConfigBase_3(ref object o)
        {
            return ((AdventureBlankInfo)o).ConfigBase;
        }

        static void set_ConfigBase_3(ref object o, object v)
        {
            ((AdventureBlankInfo)o).ConfigBase = (MapDataBase)v;
        }

        /// <summary>
        /// Reads ConfigMapNpc from the instance that o refers to; o itself is never reassigned,
        /// even though it is passed by ref.
        /// </summary>
        static object get_ConfigMapNpc_4(ref object o)
        {
            return ((AdventureBlankInfo)o).ConfigMapNpc;
        }

        static void set_ConfigMapNpc_4(ref object o, object v)
        {
            ((AdventureBlankInfo)o).ConfigMapNpc = (MapNpc)v;
        }

        static object get_ConfigMapProp_5(ref object o)
        {
            return ((AdventureBlankInfo)o).ConfigMapProp;
        }

        /// <summary>
        /// The last accessor pair Register binds; any field added to AdventureBlankInfo later gets
        /// no accessor unless Register also looks it up and registers it.
        /// </summary>
        static void set_ConfigMapProp_5(ref object o, object v)
        {
            ((AdventureBlankInfo)o).ConfigMapProp = (MapProp)v;
        }


    }
}
