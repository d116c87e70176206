/*
 * Lets ILRuntime-interpreted code read and write seven public fields of RankView through direct
 * delegates instead of reflection. Register looks up each field by name once and hands the
 * FieldInfo, with a getter and a setter, to the AppDomain. Field access from script on RankView is
 * then routed to the matching get_/set_ method. Each pair is keyed by the FieldInfo, so a field
 * whose name no longer matches makes GetField return null for that entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class RankView_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate itemsGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate itemsSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desTip0Getter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desTip0Setter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desTip1Getter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desTip1Setter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desTip2Getter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desTip2Setter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desRewardTip0Getter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desRewardTip0Setter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desRewardTip1Getter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desRewardTip1Setter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate rankItemSelfGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate rankItemSelfSetter;


        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to fields RankView declares itself, so a field inherited
            // from View would not be found. Instance and Static together let one flag set serve
            // both kinds of field, and Public leaves private fields out.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::RankView);

            // With these flags GetField matches names case-sensitively, so each string has to
            // track the field name in RankView exactly.
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_0);
            app.RegisterCLRFieldSetter(field, set_Items_0);
            field = type.GetField("DesTip0", flag);
            app.RegisterCLRFieldGetter(field, get_DesTip0_1);
            app.RegisterCLRFieldSetter(field, set_DesTip0_1);
            field = type.GetField("DesTip1", flag);
            app.RegisterCLRFieldGetter(field, get_DesTip1_2);
            app.RegisterCLRFieldSetter(field, set_DesTip1_2);
            field = type.GetField("DesTip2", flag);
            app.RegisterCLRFieldGetter(field, get_DesTip2_3);
            app.RegisterCLRFieldSetter(field, set_DesTip2_3);
            field = type.GetField("DesRewardTip0", flag);
            app.RegisterCLRFieldGetter(field, get_DesRewardTip0_4);
            app.RegisterCLRFieldSetter(field, set_DesRewardTip0_4);
            field = type.GetField("DesRewardTip1", flag);
            app.RegisterCLRFieldGetter(field, get_DesRewardTip1_5);
            app.RegisterCLRFieldSetter(field, set_DesRewardTip1_5);
            field = type.GetField("RankItemSelf", flag);
            app.RegisterCLRFieldGetter(field, get_RankItemSelf_6);
            app.RegisterCLRFieldSetter(field, set_RankItemSelf_6);


        }



        /// <summary>
        /// Every getter receives the instance as object and casts it to RankView. An object of
        /// another type throws InvalidCastException, and a null o throws NullReferenceException on
        /// the member access.
        /// </summary>
        static object get_Items_0(ref object o)
        {
            return ((global::RankView)o).Items;
        }
        /// <summary>
        /// Setters cast the incoming value to the field's declared type. Null passes the cast and
        /// clears the reference, while a value of another type throws InvalidCastException. o is
        /// never reassigned, because RankView is a class and the write lands on the shared
        /// instance.
        /// </summary>
        static void set_Items_0(ref object o, object v)
        {
            ((global::RankView)o).Items = (System.Collections.Generic.List<global::RankItem>)v;
        }
        static object get_DesTip0_1(ref object o)
        {
            return ((global::RankView)o).DesTip0;
        }
        static void set_DesTip0_1(ref object o, object v)
        {
            ((global::RankView)o).DesTip0 = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesTip1_2(ref object o)
        {
            return ((global::RankView)o).DesTip1;
        }
        static void set_DesTip1_2(ref object o, object v)
        {
            ((global::RankView)o).DesTip1 = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesTip2_3(ref object o)
        {
            return ((global::RankView)o).DesTip2;
        }
        static void set_DesTip2_3(ref object o, object v)
        {
            ((global::RankView)o).DesTip2 = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesRewardTip0_4(ref object o)
        {
            return ((global::RankView)o).DesRewardTip0;
        }
        static void set_DesRewardTip0_4(ref object o, object v)
        {
            ((global::RankView)o).DesRewardTip0 = (global::UnityEngine.UI.Text)v;
        }
        static object get_DesRewardTip1_5(ref object o)
        {
            return ((global::RankView)o).DesRewardTip1;
        }
        static void set_DesRewardTip1_5(ref object o, object v)
        {
            ((global::RankView)o).DesRewardTip1 = (global::UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// RankItemSelf holds a single RankItem. Items, by contrast, is set as a whole
        /// List&lt;RankItem&gt; reference.
        /// </summary>
        static object get_RankItemSelf_6(ref object o)
        {
            return ((global::RankView)o).RankItemSelf;
        }
        static void set_RankItemSelf_6(ref object o, object v)
        {
            ((global::RankView)o).RankItemSelf = (global::RankItem)v;
        }


    }
}
