/*
 * Registers getter and setter delegates for four public fields of EmailItem with an ILRuntime
 * AppDomain. Script code can then reach the two text labels, the button and the reward slot list
 * without reflection on each access. Register looks up each field once by name and passes the
 * FieldInfo with its accessor pair.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class EmailItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // Lookup uses the same public, declared-only flags as the other bindings. Renaming one
            // of these fields, or moving it into a base class, stops it from being found here.
            Type type = typeof(EmailItem);

            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_0);
            app.RegisterCLRFieldSetter(field, set_DesName_0);
            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_1);
            app.RegisterCLRFieldSetter(field, set_DesInfo_1);
            field = type.GetField("BtnSelf", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSelf_2);
            app.RegisterCLRFieldSetter(field, set_BtnSelf_2);
            field = type.GetField("Rewards", flag);
            app.RegisterCLRFieldGetter(field, get_Rewards_3);
            app.RegisterCLRFieldSetter(field, set_Rewards_3);


        }



        static object get_DesName_0(ref object o)
        {
            return ((EmailItem)o).DesName;
        }

        static void set_DesName_0(ref object o, object v)
        {
            ((EmailItem)o).DesName = (UnityEngine.UI.Text)v;
        }

        static object get_DesInfo_1(ref object o)
        {
            return ((EmailItem)o).DesInfo;
        }

        static void set_DesInfo_1(ref object o, object v)
        {
            ((EmailItem)o).DesInfo = (UnityEngine.UI.Text)v;
        }

        static object get_BtnSelf_2(ref object o)
        {
            return ((EmailItem)o).BtnSelf;
        }

        static void set_BtnSelf_2(ref object o, object v)
        {
            ((EmailItem)o).BtnSelf = (UnityEngine.UI.Button)v;
        }

        static object get_Rewards_3(ref object o)
        {
            return ((EmailItem)o).Rewards;
        }

        /// <summary>
        /// The list reference itself is assigned, so the script side and the EmailItem share one
        /// List instance. v must be a List&lt;UiSlot&gt; or null, or the cast throws.
        /// </summary>
        static void set_Rewards_3(ref object o, object v)
        {
            ((EmailItem)o).Rewards = (System.Collections.Generic.List<UiSlot>)v;
        }


    }
}
