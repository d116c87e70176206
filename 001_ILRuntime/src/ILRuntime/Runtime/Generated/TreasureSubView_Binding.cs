/*
 * Registers field accessors on the AppDomain so interpreted code can read and write six fields of
 * the compiled TreasureSubView type; no methods are redirected. Register looks each field up once,
 * and the static getter and setter pairs then cast the boxed owner and value on every access. Five
 * fields hold UI text or GameObject references, and TreasureItem holds a UiSlot.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class TreasureSubView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly together with Public and NonPublic means private fields declared on
            // TreasureSubView match, but inherited ones do not.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(TreasureSubView);

            // The getter and setter suffixes count from 0 to 5 in the same order as these lookups.
            field = type.GetField("DesCount", flag);
            app.RegisterCLRFieldGetter(field, get_DesCount_0);
            app.RegisterCLRFieldSetter(field, set_DesCount_0);
            field = type.GetField("TreasureItem", flag);
            app.RegisterCLRFieldGetter(field, get_TreasureItem_1);
            app.RegisterCLRFieldSetter(field, set_TreasureItem_1);
            field = type.GetField("DesName", flag);
            app.RegisterCLRFieldGetter(field, get_DesName_2);
            app.RegisterCLRFieldSetter(field, set_DesName_2);
            field = type.GetField("DesInfo", flag);
            app.RegisterCLRFieldGetter(field, get_DesInfo_3);
            app.RegisterCLRFieldSetter(field, set_DesInfo_3);
            field = type.GetField("BtnJieSuo", flag);
            app.RegisterCLRFieldGetter(field, get_BtnJieSuo_4);
            app.RegisterCLRFieldSetter(field, set_BtnJieSuo_4);
            field = type.GetField("BtnLiJiKaiQi", flag);
            app.RegisterCLRFieldGetter(field, get_BtnLiJiKaiQi_5);
            app.RegisterCLRFieldSetter(field, set_BtnLiJiKaiQi_5);


        }



        /// <summary>
        /// The owner arrives boxed as object and must be a TreasureSubView, or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_DesCount_0(ref object o)
        {
            return ((TreasureSubView)o).DesCount;
        }

        static void set_DesCount_0(ref object o, object v)
        {
            ((TreasureSubView)o).DesCount = (UnityEngine.UI.Text)v;
        }

        static object get_TreasureItem_1(ref object o)
        {
            return ((TreasureSubView)o).TreasureItem;
        }

        /// <summary>
        /// v must be a UiSlot or null; the setter replaces the reference and keeps no copy.
        /// </summary>
        static void set_TreasureItem_1(ref object o, object v)
        {
            ((TreasureSubView)o).TreasureItem = (UiSlot)v;
        }

        static object get_DesName_2(ref object o)
        {
            return ((TreasureSubView)o).DesName;
        }

        static void set_DesName_2(ref object o, object v)
        {
            ((TreasureSubView)o).DesName = (UnityEngine.UI.Text)v;
        }

        static object get_DesInfo_3(ref object o)
        {
            return ((TreasureSubView)o).DesInfo;
        }

        static void set_DesInfo_3(ref object o, object v)
        {
            ((TreasureSubView)o).DesInfo = (UnityEngine.UI.Text)v;
        }

        static object get_BtnJieSuo_4(ref object o)
        {
            return ((TreasureSubView)o).BtnJieSuo;
        }

        static void set_BtnJieSuo_4(ref object o, object v)
        {
            ((TreasureSubView)o).BtnJieSuo = (UnityEngine.GameObject)v;
        }

        static object get_BtnLiJiKaiQi_5(ref object o)
        {
            return ((TreasureSubView)o).BtnLiJiKaiQi;
        }

        /// <summary>
        /// Follows the same cast rule as the other setters: a value of another type throws, and
        /// null clears the field.
        /// </summary>
        static void set_BtnLiJiKaiQi_5(ref object o, object v)
        {
            ((TreasureSubView)o).BtnLiJiKaiQi = (UnityEngine.GameObject)v;
        }


    }
}
