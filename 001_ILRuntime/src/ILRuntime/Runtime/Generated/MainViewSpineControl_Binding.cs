using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MainViewSpineControl_Binding
    {
        public MainViewSpineControl_Binding()
        {
        }
        
        /// <summary>
        /// Only GoAni is redirected; other members of MainViewSpineControl called from scripts go
        /// through the default reflection path.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::MainViewSpineControl);
            // The parameter list picks the GoAni overload taking a single int; an overload with
            // other parameters would not match and method would be null.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GoAni", flag, null, args, null);
            // Calls from scripts to GoAni are routed to GoAni_0, which is declared in another part
            // of this partial class.
            app.RegisterCLRMethodRedirection(method, GoAni_0);
        }
    }
}
