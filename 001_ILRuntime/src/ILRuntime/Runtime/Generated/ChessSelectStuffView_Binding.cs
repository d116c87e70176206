/*
 * Gives an ILRuntime AppDomain direct typed access to four fields of ChessSelectStuffView: a
 * BagMgr reference, two button GameObjects, and the list of BagItem entries being shown. Register
 * finds each field by its declared name on ChessSelectStuffView and registers one getter and one
 * setter for it. The accessors cast the boxed instance and the value before reading or assigning.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class ChessSelectStuffView_Binding
    {
        static private object get_BagMgr_0(ref object o)
        {
            return ((ChessSelectStuffView)o).BagMgr;
        }
        /// <summary>
        /// The incoming value must be a BagMgr or the cast throws InvalidCastException before any
        /// assignment.
        /// </summary>
        static private void set_BagMgr_0(ref object o, object v)
        {
            ((ChessSelectStuffView)o).BagMgr = (BagMgr)v;
        }
        static private object get_BtnSelect_1(ref object o)
        {
            return ((ChessSelectStuffView)o).BtnSelect;
        }
        static private void set_BtnSelect_1(ref object o, object v)
        {
            ((ChessSelectStuffView)o).BtnSelect = (UnityEngine.GameObject)v;
        }
        static private object get_BtnGo_2(ref object o)
        {
            return ((ChessSelectStuffView)o).BtnGo;
        }
        static private void set_BtnGo_2(ref object o, object v)
        {
            ((ChessSelectStuffView)o).BtnGo = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// Hands back the view's own list, so changes made through it show up in
        /// ChessSelectStuffView without a further set.
        /// </summary>
        static private object get_ShowItems_3(ref object o)
        {
            return ((ChessSelectStuffView)o).ShowItems;
        }
        static private void set_ShowItems_3(ref object o, object v)
        {
            ((ChessSelectStuffView)o).ShowItems = (System.Collections.Generic.List<BagItem>)v;
        }


        static public void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Because of DeclaredOnly, BagMgr and the other names must be declared on
            // ChessSelectStuffView itself, not inherited.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field; 
            System.Type[] args;
            Type type = typeof(ChessSelectStuffView);
            field = type.GetField("BagMgr", flag);
            app.RegisterCLRFieldGetter(field, get_BagMgr_0);
            app.RegisterCLRFieldSetter(field, set_BagMgr_0);
            field = type.GetField("BtnSelect", flag);
            app.RegisterCLRFieldGetter(field, get_BtnSelect_1);
            app.RegisterCLRFieldSetter(field, set_BtnSelect_1);
            field = type.GetField("BtnGo", flag);
            app.RegisterCLRFieldGetter(field, get_BtnGo_2);
            app.RegisterCLRFieldSetter(field, set_BtnGo_2);
            // If ShowItems is renamed in the view, this string must change with it.
            field = type.GetField("ShowItems", flag);
            app.RegisterCLRFieldGetter(field, get_ShowItems_3);
            app.RegisterCLRFieldSetter(field, set_ShowItems_3);


        }
    }
}
