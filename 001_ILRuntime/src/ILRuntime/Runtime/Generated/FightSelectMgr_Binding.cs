/*
 * Lets interpreted code read and assign the static FightSelectMgr.Instance field through a
 * registered getter and setter pair instead of reflection on each access.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class FightSelectMgr_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(FightSelectMgr);

            // DeclaredOnly in the flags means only a field declared on FightSelectMgr itself is
            // found, not one inherited from a base class.
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);

            app.RegisterCLRFieldSetter(field, set_Instance_0);

        }

        /// <summary>
        /// The field is static, so the instance argument o is ignored.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return FightSelectMgr.Instance;
        }

        /// <summary>
        /// A null v passes the cast and clears Instance; a value of another type throws
        /// InvalidCastException.
        /// </summary>
        static void set_Instance_0(ref object o, object v)
        {
            FightSelectMgr.Instance = (FightSelectMgr)v;
        }
    }
}
