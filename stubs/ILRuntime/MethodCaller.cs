// Stand-in for ILRuntime's reflection layer: finds and calls a method of a loaded type by name,
// for AppDomain.Invoke.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace ILRuntime.Reflection
{
    public static class MethodCaller
    {
        const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.FlattenHierarchy;

        /// <summary>
        /// The method named <paramref name="name"/> with as many parameters as there are arguments,
        /// each argument fitting its parameter; exact type matches win over assignable ones. An
        /// instance method needs an instance.
        /// </summary>
        public static MethodInfo Find(Type type, string name, object instance, object[] args)
        {
            MethodInfo best = null;
            int bestScore = -1;
            foreach (MethodInfo m in type.GetMethods(Flags))
            {
                if (m.Name != name || m.IsGenericMethodDefinition || (!m.IsStatic && instance == null)) continue;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length != args.Length) continue;
                int score = 0;
                for (int i = 0; i < ps.Length && score >= 0; i++)
                {
                    int s = Fit(ps[i].ParameterType, args[i]);
                    score = s < 0 ? -1 : score + s;
                }
                if (score > bestScore)
                {
                    best = m;
                    bestScore = score;
                }
            }
            return best;
        }

        /// <summary>Calls the method that <see cref="Find"/> picks; its own exceptions pass through unwrapped.</summary>
        public static object Invoke(Type type, string name, object instance, object[] args)
        {
            MethodInfo m = Find(type, name, instance, args);
            if (m == null) throw new MissingMethodException(type.FullName, name);
            try
            {
                return m.Invoke(m.IsStatic ? null : instance, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static int Fit(Type p, object arg)
        {
            if (p.IsByRef) p = p.GetElementType();
            if (arg == null) return !p.IsValueType || Nullable.GetUnderlyingType(p) != null ? 1 : -1;
            if (arg.GetType() == p) return 2;
            return p.IsInstanceOfType(arg) ? 1 : -1;
        }
    }
}
