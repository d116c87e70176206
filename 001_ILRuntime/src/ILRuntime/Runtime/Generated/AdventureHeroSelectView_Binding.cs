/*
 * Lets ILRuntime-interpreted code read and write three public fields of AdventureHeroSelectView.
 * Register looks each field up by name and registers a getter and a setter with the AppDomain. The
 * accessors cast the target to AdventureHeroSelectView; the two page numbers cross the boundary as
 * boxed ints.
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
    unsafe class AdventureHeroSelectView_Binding
    {
        static FieldInfo field;
        static Type[] args;
        static Type type = typeof(AdventureHeroSelectView);

        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate bagCurPageGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate bagCurPageSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate bagMgrGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate bagMgrSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate bagMaxPageGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate bagMaxPageSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on AdventureHeroSelectView itself match these flags.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            field = type.GetField("BagCurPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagCurPage_0);
            app.RegisterCLRFieldSetter(field, set_BagCurPage_0);
            field = type.GetField("BagMgr", flag);
            app.RegisterCLRFieldGetter(field, get_BagMgr_1);
            app.RegisterCLRFieldSetter(field, set_BagMgr_1);
            field = type.GetField("BagMaxPage", flag);
            app.RegisterCLRFieldGetter(field, get_BagMaxPage_2);
            app.RegisterCLRFieldSetter(field, set_BagMaxPage_2);


        }



        /// <summary>
        /// Returns a boxed copy of the page number; changing the returned object does not change
        /// BagCurPage.
        /// </summary>
        static object get_BagCurPage_0(ref object o)
        {
            return ((AdventureHeroSelectView)o).BagCurPage;
        }

        /// <summary>
        /// Stores v without comparing it to BagMaxPage or zero; v must be a boxed Int32 exactly, so
        /// a boxed long or short throws InvalidCastException.
        /// </summary>
        static void set_BagCurPage_0(ref object o, object v)
        {
            ((AdventureHeroSelectView)o).BagCurPage = (System.Int32)v;
        }

        static object get_BagMgr_1(ref object o)
        {
            // Returns the reference held in BagMgr without copying it.
            return ((AdventureHeroSelectView)o).BagMgr;
        }

        static void set_BagMgr_1(ref object o, object v)
        {
            ((AdventureHeroSelectView)o).BagMgr = (BagMgr)v;
        }

        static object get_BagMaxPage_2(ref object o)
        {
            return ((AdventureHeroSelectView)o).BagMaxPage;
        }

        /// <summary>
        /// Uses the same unboxing rule as BagCurPage: only a boxed Int32 is accepted, and a null v
        /// throws NullReferenceException.
        /// </summary>
        static void set_BagMaxPage_2(ref object o, object v)
        {
            ((AdventureHeroSelectView)o).BagMaxPage = (System.Int32)v;
        }


    }
}
