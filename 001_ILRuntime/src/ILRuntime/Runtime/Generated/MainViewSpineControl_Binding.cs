/*
 * Holds the binding entry point for MainViewSpineControl: Register resolves the type with public,
 * declared-only instance and static flags, but hands nothing to the app domain.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MainViewSpineControl_Binding
    {
        public MainViewSpineControl_Binding()
        {
        }
        
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::MainViewSpineControl);
        }
    }
}
