// Stand-in for the Unity engine (a host program, not rebuilt): UnityEvent and its delegates.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract partial class UnityEventBase
    {
        protected readonly List<Delegate> m_Listeners = new List<Delegate>();

        public void RemoveAllListeners() { m_Listeners.Clear(); }

        /// <summary>
        /// Always returns 0 in this stub, while Unity counts the persistent listeners set up in the
        /// Inspector.
        /// </summary>
        public int GetPersistentEventCount() { return 0; }

        protected void InvokeAll(params object[] args)
        {
            foreach (var d in m_Listeners.ToArray()) d.DynamicInvoke(args);
        }
    }

    [Serializable]
    public partial class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { m_Listeners.Add(call); }

        public void RemoveListener(UnityAction call) { m_Listeners.Remove(call); }

        public void Invoke()
        {
            foreach (var d in m_Listeners.ToArray()) ((UnityAction)d)();
        }
    }

    [Serializable]
    public partial class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { m_Listeners.Add(call); }

        public void RemoveListener(UnityAction<T0> call) { m_Listeners.Remove(call); }

        public void Invoke(T0 arg0)
        {
            foreach (var d in m_Listeners.ToArray()) ((UnityAction<T0>)d)(arg0);
        }
    }
}
