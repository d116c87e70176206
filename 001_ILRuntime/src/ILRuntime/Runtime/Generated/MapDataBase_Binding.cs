/*
 * Lets ILRuntime scripts read and write the four public fields of MapDataBase: two strings and two
 * ints. Register looks up each field by name and registers a getter and setter pair with the app
 * domain. The accessors cast the boxed instance and, in setters, the incoming value.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class MapDataBase_Binding
    {
        public MapDataBase_Binding()
        {
        }
        
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::MapDataBase);

            // GuidId and ImageName are strings, so their setters accept a null v and store it
            // unchanged.
            field = type.GetField("GuidId", flag);
            app.RegisterCLRFieldGetter(field, get_GuidId_0);
            app.RegisterCLRFieldSetter(field, set_GuidId_0);
            field = type.GetField("ImageName", flag);
            app.RegisterCLRFieldGetter(field, get_ImageName_1);
            app.RegisterCLRFieldSetter(field, set_ImageName_1);
            field = type.GetField("X", flag);
            app.RegisterCLRFieldGetter(field, get_X_2);
            app.RegisterCLRFieldSetter(field, set_X_2);
            field = type.GetField("Y", flag);
            app.RegisterCLRFieldGetter(field, get_Y_3);
            app.RegisterCLRFieldSetter(field, set_Y_3);
        }

        static object get_GuidId_0(ref object o)
        {
            return ((global::MapDataBase)o).GuidId;
        }

        static void set_GuidId_0(ref object o, object v)
        {
            ((global::MapDataBase)o).GuidId = (System.String)v;
        }

        static object get_ImageName_1(ref object o)
        {
            return ((global::MapDataBase)o).ImageName;
        }

        static void set_ImageName_1(ref object o, object v)
        {
            ((global::MapDataBase)o).ImageName = (System.String)v;
        }

        /// <summary>
        /// Returning the int boxes it, so each read yields a new object holding the current value.
        /// </summary>
        static object get_X_2(ref object o)
        {
            return ((global::MapDataBase)o).X;
        }

        /// <summary>
        /// (System.Int32)v is an unboxing and needs an exact boxed int. A v holding boxed 5 sets X
        /// to 5, but a boxed long 5 throws InvalidCastException, and a null v throws
        /// NullReferenceException. Y's setter behaves the same way.
        /// </summary>
        static void set_X_2(ref object o, object v)
        {
            ((global::MapDataBase)o).X = (System.Int32)v;
        }

        static object get_Y_3(ref object o)
        {
            return ((global::MapDataBase)o).Y;
        }

        static void set_Y_3(ref object o, object v)
        {
            ((global::MapDataBase)o).Y = (System.Int32)v;
        }
    }
}
