/*
 * Exposes the two static string fields of EventConst to interpreted code through accessors
 * registered on the app domain, so scripts read and write the same shared values the rest of the
 * program uses.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class EventConst_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(EventConst);
            field = type.GetField("AdventureWin", flag);
            app.RegisterCLRFieldGetter(field, get_AdventureWin_0);
            app.RegisterCLRFieldSetter(field, set_AdventureWin_0);
            field = type.GetField("FightEnd", flag);
            app.RegisterCLRFieldGetter(field, get_FightEnd_1);
            app.RegisterCLRFieldSetter(field, set_FightEnd_1);
        }
        /// <summary>
        /// The field is static, so the instance argument o is ignored, and callers may pass
        /// anything, including null.
        /// </summary>
        static object get_AdventureWin_0(ref object o)
        {
            return EventConst.AdventureWin;
        }
        static void set_AdventureWin_0(ref object o, object v)
        {
            // Writes the shared static, so a change made from script is seen by all code reading
            // EventConst.AdventureWin.
            EventConst.AdventureWin = (System.String)v;
        }
        static object get_FightEnd_1(ref object o)
        {
            return EventConst.FightEnd;
        }
        static void set_FightEnd_1(ref object o, object v)
        {
            EventConst.FightEnd = (System.String)v;
        }
    }
}
