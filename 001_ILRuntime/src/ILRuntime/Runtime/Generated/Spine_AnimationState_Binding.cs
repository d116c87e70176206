/*
 * Prepares binding flags and the Spine.AnimationState type for lookups; as shown, Register adds no
 * method redirections or field accessors to the AppDomain.
 */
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
        }
    }
}
