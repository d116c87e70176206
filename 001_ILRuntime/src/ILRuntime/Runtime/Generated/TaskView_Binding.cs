/*
 * Exposes seven public fields of TaskView to interpreted code, one static and six instance.
 * Register finds each field by name and attaches a getter and setter. Instance is read and written
 * on the type itself, while the others cast the boxed target to TaskView. Three of the fields hold
 * lists: Items of TaskItem, and BtnRewards and BtnGetWeekRewards of TaskTreasureItem.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.UI;

namespace ILRuntime.Runtime.Generated
{
    unsafe class TaskView_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate instanceGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate instanceSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate itemsGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate itemsSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate btnRewardsGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate btnRewardsSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate sliderGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate sliderSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desActivityDayGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desActivityDaySetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate desActivityWeekGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate desActivityWeekSetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate btnGetWeekRewardsGetter;
        static ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate btnGetWeekRewardsSetter;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is needed in these flags because the static Instance field is looked up with
            // the same call as the instance fields.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(TaskView);

            // Registration order fixes the suffixes: Instance is _0 and BtnGetWeekRewards is _6.
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            field = type.GetField("Items", flag);
            app.RegisterCLRFieldGetter(field, get_Items_1);
            app.RegisterCLRFieldSetter(field, set_Items_1);
            field = type.GetField("BtnRewards", flag);
            app.RegisterCLRFieldGetter(field, get_BtnRewards_2);
            app.RegisterCLRFieldSetter(field, set_BtnRewards_2);
            field = type.GetField("Slider", flag);
            app.RegisterCLRFieldGetter(field, get_Slider_3);
            app.RegisterCLRFieldSetter(field, set_Slider_3);
            field = type.GetField("DesActivityDay", flag);
            app.RegisterCLRFieldGetter(field, get_DesActivityDay_4);
            app.RegisterCLRFieldSetter(field, set_DesActivityDay_4);
            field = type.GetField("DesActivityWeek", flag);
            app.RegisterCLRFieldGetter(field, get_DesActivityWeek_5);
            app.RegisterCLRFieldSetter(field, set_DesActivityWeek_5);
            field = type.GetField("BtnGetWeekRewards", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGetWeekRewards_6);
            app.RegisterCLRFieldSetter(field, set_BtnGetWeekRewards_6);


        }



        /// <summary>
        /// o is ignored and the value comes from the static field, so any target, including null,
        /// gives the same result.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return TaskView.Instance;
        }
        static void set_Instance_0(ref object o, object v)
        {
            // Writing replaces the shared static for every reader. A value that is neither a
            // TaskView nor null throws on the cast.
            TaskView.Instance = (TaskView)v;
        }
        static object get_Items_1(ref object o)
        {
            return ((TaskView)o).Items;
        }
        /// <summary>
        /// The list is stored by reference, not copied, so later changes made through the caller's
        /// list show up in Items.
        /// </summary>
        static void set_Items_1(ref object o, object v)
        {
            ((TaskView)o).Items = (System.Collections.Generic.List<TaskItem>)v;
        }
        static object get_BtnRewards_2(ref object o)
        {
            return ((TaskView)o).BtnRewards;
        }
        /// <summary>
        /// BtnRewards and BtnGetWeekRewards have the same list type but are separate fields with
        /// separate accessor pairs.
        /// </summary>
        static void set_BtnRewards_2(ref object o, object v)
        {
            ((TaskView)o).BtnRewards = (System.Collections.Generic.List<TaskTreasureItem>)v;
        }
        static object get_Slider_3(ref object o)
        {
            return ((TaskView)o).Slider;
        }
        /// <summary>
        /// The value must be a UnityEngine.UI.Slider or null.
        /// </summary>
        static void set_Slider_3(ref object o, object v)
        {
            ((TaskView)o).Slider = (UnityEngine.UI.Slider)v;
        }
        static object get_DesActivityDay_4(ref object o)
        {
            return ((TaskView)o).DesActivityDay;
        }
        static void set_DesActivityDay_4(ref object o, object v)
        {
            ((TaskView)o).DesActivityDay = (UnityEngine.UI.Text)v;
        }
        /// <summary>
        /// Like DesActivityDay, the week text is a UnityEngine.UI.Text.
        /// </summary>
        static object get_DesActivityWeek_5(ref object o)
        {
            return ((TaskView)o).DesActivityWeek;
        }
        static void set_DesActivityWeek_5(ref object o, object v)
        {
            ((TaskView)o).DesActivityWeek = (UnityEngine.UI.Text)v;
        }
        static object get_BtnGetWeekRewards_6(ref object o)
        {
            return ((TaskView)o).BtnGetWeekRewards;
        }
        /// <summary>
        /// Assigning a list here leaves BtnRewards untouched, even if both fields end up holding
        /// the same list object.
        /// </summary>
        static void set_BtnGetWeekRewards_6(ref object o, object v)
        {
            ((TaskView)o).BtnGetWeekRewards = (System.Collections.Generic.List<TaskTreasureItem>)v;
        }


    }
}
