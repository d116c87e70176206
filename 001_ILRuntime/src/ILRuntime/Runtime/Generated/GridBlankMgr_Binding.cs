/*
 * Lets interpreted code read and replace the Blanks list on a GridBlankMgr: Register binds the
 * field, found by name among its public declared fields, to the getter and setter below.
 */
using System;
using System.Collections.Generic;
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
    unsafe class GridBlankMgr_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type[] args;
            Type type = typeof(GridBlankMgr);

            field = type.GetField("Blanks", flag);
            app.RegisterCLRFieldGetter(field, get_Blanks_0);
            app.RegisterCLRFieldSetter(field, set_Blanks_0);


        }



        static object get_Blanks_0(ref object o)
        {
            return ((GridBlankMgr)o).Blanks;
        }
        /// <summary>
        /// The setter stores the given list reference as is, without copying. A List of any other
        /// element type, even List&lt;object&gt;, fails the cast because generic lists are
        /// invariant.
        /// </summary>
        static void set_Blanks_0(ref object o, object v)
        {
            ((GridBlankMgr)o).Blanks = (System.Collections.Generic.List<FightBlank>)v;
        }

    }
}
