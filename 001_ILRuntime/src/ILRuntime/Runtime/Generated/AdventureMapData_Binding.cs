/*
 * Registers getter and setter delegates with the ILRuntime AppDomain so that interpreted code can
 * read and write five public fields of AdventureMapData. Register must be called before
 * interpreted code accesses these fields. It finds each field by name and binds two accessors to
 * it, reusing one static FieldInfo slot. The accessors cast the target to AdventureMapData.
 * Chapter and Stage travel as boxed ints, while the string and the two lists are passed by
 * reference.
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
    unsafe class AdventureMapData_Binding
    {
        static FieldInfo field;
        static Type[] args;
        static Type type = typeof(AdventureMapData);

        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate chapterGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate chapterSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate stageGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate stageSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate mapRaceGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate mapRaceSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate mapMonstersGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate mapMonstersSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate mapNpcGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate mapNpcSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits matches to fields declared on AdventureMapData itself, leaving
            // out inherited ones.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            field = type.GetField("Chapter", flag);
            app.RegisterCLRFieldGetter(field, get_Chapter_0);
            app.RegisterCLRFieldSetter(field, set_Chapter_0);
            field = type.GetField("Stage", flag);
            app.RegisterCLRFieldGetter(field, get_Stage_1);
            app.RegisterCLRFieldSetter(field, set_Stage_1);
            field = type.GetField("MapRace", flag);
            app.RegisterCLRFieldGetter(field, get_MapRace_2);
            app.RegisterCLRFieldSetter(field, set_MapRace_2);
            field = type.GetField("MapMonsters", flag);
            app.RegisterCLRFieldGetter(field, get_MapMonsters_3);
            app.RegisterCLRFieldSetter(field, set_MapMonsters_3);
            // "MapNpc" here is the name of the field, whose list elements happen to be of a type
            // also called MapNpc.
            field = type.GetField("MapNpc", flag);
            app.RegisterCLRFieldGetter(field, get_MapNpc_4);
            app.RegisterCLRFieldSetter(field, set_MapNpc_4);


        }



        static object get_Chapter_0(ref object o)
        {
            // Returns Chapter boxed, as a copy of the current value.
            return ((AdventureMapData)o).Chapter;
        }

        /// <summary>
        /// Unboxing needs a boxed Int32 exactly; a boxed long or a null v throws instead of being
        /// converted.
        /// </summary>
        static void set_Chapter_0(ref object o, object v)
        {
            ((AdventureMapData)o).Chapter = (System.Int32)v;
        }

        static object get_Stage_1(ref object o)
        {
            return ((AdventureMapData)o).Stage;
        }

        static void set_Stage_1(ref object o, object v)
        {
            ((AdventureMapData)o).Stage = (System.Int32)v;
        }

        static object get_MapRace_2(ref object o)
        {
            return ((AdventureMapData)o).MapRace;
        }

        /// <summary>
        /// The cast accepts any string or null; MapRace is stored exactly as given.
        /// </summary>
        static void set_MapRace_2(ref object o, object v)
        {
            ((AdventureMapData)o).MapRace = (System.String)v;
        }

        /// <summary>
        /// Returns the list itself, not a copy, so adding or removing entries through the result
        /// changes this AdventureMapData's monsters.
        /// </summary>
        static object get_MapMonsters_3(ref object o)
        {
            return ((AdventureMapData)o).MapMonsters;
        }

        /// <summary>
        /// Because List&lt;T&gt; is invariant, v must be a List&lt;MapMonster&gt; or null; a list
        /// of a type derived from MapMonster throws InvalidCastException.
        /// </summary>
        static void set_MapMonsters_3(ref object o, object v)
        {
            ((AdventureMapData)o).MapMonsters = (System.Collections.Generic.List<MapMonster>)v;
        }

        static object get_MapNpc_4(ref object o)
        {
            return ((AdventureMapData)o).MapNpc;
        }

        /// <summary>
        /// Stores the incoming list reference, so the caller and this AdventureMapData share the
        /// same MapNpc list afterward.
        /// </summary>
        static void set_MapNpc_4(ref object o, object v)
        {
            ((AdventureMapData)o).MapNpc = (System.Collections.Generic.List<MapNpc>)v;
        }


    }
}
