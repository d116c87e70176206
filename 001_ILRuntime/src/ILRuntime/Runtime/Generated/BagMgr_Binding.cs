/*
 * Binds BagMgr so that interpreted scripts can call it and use its fields. Register redirects
 * calls to OnSelectItem(BagItem) to a static handler that reads the call's arguments straight off
 * the interpreter stack. It also installs getter and setter delegates for seven BagMgr fields. The
 * redirection takes the argument and then the instance from the stack, frees both slots, and calls
 * the real method. It then returns a stack pointer two slots lower, since the method returns
 * nothing. The field accessors cast the boxed instance to BagMgr and read or assign the field.
 * They unbox for the bool and cast reference types such as the Action callbacks and the Items
 * list.
 */
using System.Collections.Generic;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class BagMgr_Binding
    {
        /// <summary>
        /// These redirection and accessor slots stay null in this code. Register passes method
        /// groups directly, and no redirection is registered for countInPageRedirection.
        /// </summary>
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate countInPageRedirection = null;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate onSelectItemRedirection = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desPageGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desPageSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate cancelAutoSelectGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate cancelAutoSelectSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate objSelectGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate objSelectSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate onNextPageGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate onNextPageSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate onLastPageGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate onLastPageSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate onSelectBagItemGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate onSelectBagItemSetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate itemsGetter = null;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate itemsSetter = null;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::BagMgr);
            // GetMethod matches exact parameter types, so only the OnSelectItem overload taking a
            // single BagItem is redirected. With no match, method is null.
            args = new System.Type[] { typeof(global::BagItem) };
            method = type.GetMethod("OnSelectItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnSelectItem_1);

            field = type.GetField("DesPage", flag);
            app.RegisterCLRFieldGetter(field, get_DesPage_0);
            app.RegisterCLRFieldSetter(field, set_DesPage_0);
            field = type.GetField("CancelAutoSelect", flag);
            app.RegisterCLRFieldGetter(field, get_CancelAutoSelect_1);
            app.RegisterCLRFieldSetter(field, set_CancelAutoSelect_1);
            field = type.GetField("ObjSelect", flag);
            app.RegisterCLRFieldGetter(field, get_ObjSelect_2);
            app.RegisterCLRFieldSetter(field, set_ObjSelect_2);
            field = type.GetField("OnNextPage", flag);
            app.RegisterCLRFieldGetter(field, get_OnNextPage_3);
            app.RegisterCLRFieldSetter(field, set_OnNextPage_3);
            field = type.GetField("OnLastPage", flag);
            app.RegisterCLRFieldGetter(field, get_OnLastPage_4);
            app.RegisterCLRFieldSetter(field, set_OnLastPage_4);
            field = type.GetField("OnSelectBagItem", flag);
            app.RegisterCLRFieldGetter(field, get_OnSelectBagItem_5);
            app.RegisterCLRFieldSetter(field, set_OnSelectBagItem_5);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_6);
            app.RegisterCLRFieldSetter(field, set_Items_6);


        }


        /// <summary>
        /// Called by the interpreter in place of the CLR method. __esp points one past the top
        /// stack slot, and __mStack holds managed objects that stack slots refer to.
        /// </summary>
        static StackObject* OnSelectItem_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // For a void instance call with one argument, the two slots below __esp are [instance,
            // item]. Returning esp-2 drops both, so the caller's top lands where the instance was,
            // and no return value is written there.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The argument is on top at esp-1 because it was pushed after the instance.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::BagItem @item = (global::BagItem)typeof(global::BagItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed once its value is held in a local. Reading top-down, argument
            // first and then instance, matches the push order.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance goes through CheckCLRTypes for BagMgr before the cast, the same way the
            // argument went through it for BagItem.
            global::BagMgr instance_of_this_method = (global::BagMgr)typeof(global::BagMgr).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // A null instance throws NullReferenceException here, from the direct CLR call.
            instance_of_this_method.OnSelectItem(@item);

            return __ret;
        }



        /// <summary>
        /// Each accessor below follows the BagItem pattern: cast o to BagMgr, then read the field
        /// or cast v to its type and assign it.
        /// </summary>
        static object get_DesPage_0(ref object o)
        {
            return ((global::BagMgr)o).DesPage;
        }
        static void set_DesPage_0(ref object o, object v)
        {
            ((global::BagMgr)o).DesPage = (UnityEngine.UI.Text)v;
        }
        static object get_CancelAutoSelect_1(ref object o)
        {
            return ((global::BagMgr)o).CancelAutoSelect;
        }
        /// <summary>
        /// Unboxing cast: v must be a boxed bool, so a null v throws rather than becoming false.
        /// </summary>
        static void set_CancelAutoSelect_1(ref object o, object v)
        {
            ((global::BagMgr)o).CancelAutoSelect = (System.Boolean)v;
        }
        static object get_ObjSelect_2(ref object o)
        {
            return ((global::BagMgr)o).ObjSelect;
        }
        static void set_ObjSelect_2(ref object o, object v)
        {
            ((global::BagMgr)o).ObjSelect = (UnityEngine.Transform)v;
        }
        static object get_OnNextPage_3(ref object o)
        {
            return ((global::BagMgr)o).OnNextPage;
        }
        /// <summary>
        /// A null v clears the callback. A non-null v must already be a System.Action delegate, or
        /// the cast throws.
        /// </summary>
        static void set_OnNextPage_3(ref object o, object v)
        {
            ((global::BagMgr)o).OnNextPage = (System.Action)v;
        }
        static object get_OnLastPage_4(ref object o)
        {
            return ((global::BagMgr)o).OnLastPage;
        }
        static void set_OnLastPage_4(ref object o, object v)
        {
            ((global::BagMgr)o).OnLastPage = (System.Action)v;
        }
        static object get_OnSelectBagItem_5(ref object o)
        {
            return ((global::BagMgr)o).OnSelectBagItem;
        }
        /// <summary>
        /// The cast succeeds only for null or a delegate that is already an Action&lt;BagItem&gt;,
        /// not for other delegate types with a matching signature.
        /// </summary>
        static void set_OnSelectBagItem_5(ref object o, object v)
        {
            ((global::BagMgr)o).OnSelectBagItem = (System.Action<global::BagItem>)v;
        }
        /// <summary>
        /// Returns the live list reference, so changes made by interpreted code show up in BagMgr's
        /// own Items.
        /// </summary>
        static object get_Items_6(ref object o)
        {
            return ((global::BagMgr)o).Items;
        }
        static void set_Items_6(ref object o, object v)
        {
            ((global::BagMgr)o).Items = (System.Collections.Generic.List<global::BagItem>)v;
        }


    }
}
