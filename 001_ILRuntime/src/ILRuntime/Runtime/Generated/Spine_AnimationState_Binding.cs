using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    internal partial class Spine_AnimationState_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(Spine.AnimationState);

            // The Type array selects the overload by exact signature. If it doesn't match,
            // GetMethod returns null.
            args = new Type[] { typeof(int), typeof(string), typeof(bool) };
            method = type.GetMethod("SetAnimation", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetAnimation_0);

            // The trailing float picks the AddAnimation overload that takes a delay.
            args = new Type[] { typeof(int), typeof(string), typeof(bool), typeof(float) };
            method = type.GetMethod("AddAnimation", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddAnimation_1);
        }
    }
}
