// Stand-in for the Unity engine's player loop (a host program, not rebuilt). One thread runs the
// frames: Awake/OnEnable/Start/Update/LateUpdate/OnDisable/OnDestroy called by name as Unity does,
// coroutines, Invoke timers, deferred Destroy, scene loads, and callbacks that other threads
// (HTTP) queue for the player loop. Scenes are not written as data: the start registers a
// builder per scene name, and the scene stand-in below fills each serialized field that is
// still null the way a scene would hold it.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameTime = 1f / 30f;

        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly ConcurrentQueue<Action> s_MainThreadQueue = new ConcurrentQueue<Action>();
        static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();
        static List<Component> s_PendingAwake;
        static int s_Pending;
        static string s_SceneToLoad;
        static AsyncOperation s_SceneOperation;

        /// <summary>Called once per frame after LateUpdate: tween replacements hook in here.</summary>
        public static event Action OnFrameEnd;

        public static bool Quitting { get; internal set; }

        public static string ActiveScene { get; private set; } = "";

        /// <summary>Requests (HTTP and the like) still waiting for an answer.</summary>
        public static int PendingRequests { get { return Volatile.Read(ref s_Pending); } }

        public static void BeginRequest() { Interlocked.Increment(ref s_Pending); }

        public static void EndRequest() { Interlocked.Decrement(ref s_Pending); }

        /// <summary>Queues work from any thread to run on the player loop.</summary>
        public static void Post(Action action) { s_MainThreadQueue.Enqueue(action); }

        public static void RegisterScene(string sceneName, Action build) { s_Scenes[sceneName] = build; }

        public static bool HasScene(string sceneName) { return s_Scenes.ContainsKey(sceneName); }

        public static bool SceneLoading { get { return s_SceneToLoad != null; } }

        internal static void RequestSceneLoad(string sceneName, AsyncOperation op)
        {
            // An unknown scene throws an ArgumentException here, whereas Unity logs a message like
            // this one as an error and loads nothing.
            if (!s_Scenes.ContainsKey(sceneName)) throw new ArgumentException("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
            s_SceneToLoad = sceneName;
            s_SceneOperation = op;
        }

        /// <summary>Loads a scene at once: the objects of the old scene go, except DontDestroyOnLoad ones.</summary>
        public static void LoadSceneNow(string sceneName)
        {
            foreach (var go in GameObject.s_All.ToArray())
                if (!go.m_Destroyed && go.transform.parent == null && !go.m_DontDestroy) DestroyNow(go);
            ActiveScene = sceneName;
            BuildScene(s_Scenes[sceneName]);
        }

        /// <summary>Runs a scene builder. As on a scene load, the objects it places are all there
        /// before any wakes: then the scene stand-in fills their empty fields, and all wake.</summary>
        public static void BuildScene(Action build)
        {
            var outer = s_PendingAwake;
            var pending = s_PendingAwake = new List<Component>();
            try
            {
                build();
                for (int i = 0; i < pending.Count; i++)
                    if (pending[i] is MonoBehaviour mb && !mb.m_Destroyed) SceneStandIn.FillFields(mb, true);
            }
            finally { s_PendingAwake = outer; }
            foreach (var c in pending) WakeIfActive(c);
        }

        // ----- components and life cycle -----

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
            c.m_Placed = s_PendingAwake != null && SceneStandIn.s_Filling == 0;
            if (s_PendingAwake != null) s_PendingAwake.Add(c);
            else
            {
                if (c is MonoBehaviour added) SceneStandIn.FillFields(added, false);
                WakeIfActive(c);
            }
        }

        static void WakeIfActive(Component c)
        {
            if (c.m_Destroyed || c.m_GameObject == null || !c.m_GameObject.activeInHierarchy) return;
            if (!c.m_Awoken)
            {
                c.m_Awoken = true;
                Call(c as MonoBehaviour, "Awake");
            }
            if (c is Behaviour b && b.enabled && !c.m_EnabledCalled && !c.m_Destroyed && c.m_GameObject.activeInHierarchy)
            {
                c.m_EnabledCalled = true;
                Call(c as MonoBehaviour, "OnEnable");
            }
        }

        internal static void Activate(GameObject go)
        {
            foreach (var c in Subtree(go).SelectMany(g => g.m_Components.ToArray()))
            {
                if (c is MonoBehaviour mb && !s_Behaviours.Contains(mb)) s_Behaviours.Add(mb);
                if (s_PendingAwake != null) s_PendingAwake.Add(c);
                else WakeIfActive(c);
            }
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (var c in Subtree(go).SelectMany(g => g.m_Components.ToArray()))
            {
                if (nowActive)
                {
                    if (s_PendingAwake != null && !c.m_Awoken) continue;
                    WakeIfActive(c);
                }
                else if (c is Behaviour b && c.m_EnabledCalled)
                {
                    c.m_EnabledCalled = false;
                    if (c is MonoBehaviour mb) StopAllCoroutines(mb);
                    Call(c as MonoBehaviour, "OnDisable");
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.m_GameObject == null || !b.m_GameObject.activeInHierarchy) return;
            if (b.enabled) WakeIfActive(b);
            else if (b.m_EnabledCalled)
            {
                b.m_EnabledCalled = false;
                Call(b as MonoBehaviour, "OnDisable");
            }
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.m_Children.ToArray())
                foreach (var g in Subtree(child.gameObject)) yield return g;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var g in Subtree(go).Reverse().ToList())
                {
                    foreach (var c in g.m_Components.ToArray()) DestroyComponent(c);
                    g.m_Destroyed = true;
                    GameObject.s_All.Remove(g);
                }
                go.transform.m_Parent?.m_Children.Remove(go.transform);
                go.transform.m_Parent = null;
            }
            else if (obj is Component c)
            {
                // Destroying a Transform is skipped without a word; Unity also refuses it but logs
                // an error.
                if (c is Transform) return;
                DestroyComponent(c);
                c.m_GameObject?.m_Components.Remove(c);
            }
            else obj.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            if (c is MonoBehaviour mb)
            {
                StopAllCoroutines(mb);
                CancelInvoke(mb, null);
                if (c.m_EnabledCalled) { c.m_EnabledCalled = false; Call(mb, "OnDisable"); }
                if (c.m_Awoken) Call(mb, "OnDestroy");
                s_Behaviours.Remove(mb);
            }
            c.m_Destroyed = true;
        }

        // ----- messages -----

        internal static MethodInfo FindMessage(Type type, string methodName)
        {
            lock (s_Messages)
            {
                if (s_Messages.TryGetValue((type, methodName), out var m)) return m;
                for (var t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1 && !x.IsAbstract);
                if (m != null && m.IsVirtual) m = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, m.GetParameters().Select(p => p.ParameterType).ToArray(), null) ?? m;
                s_Messages[(type, methodName)] = m;
                return m;
            }
        }

        static void Call(MonoBehaviour mb, string message)
        {
            if (mb == null) return;
            SendMessageTo(mb, message, null);
        }

        internal static void SendMessageTo(MonoBehaviour mb, string message, object arg)
        {
            var m = FindMessage(mb.GetType(), message);
            if (m == null) return;
            try
            {
                var result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine && mb.gameObject.activeInHierarchy) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        // ----- coroutines -----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine(owner, routine);
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, object routine)
        {
            foreach (var co in s_Coroutines)
                if (co.m_Owner == owner && (co == routine as Coroutine || co.m_Root == routine as IEnumerator)) co.m_Done = true;
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (var co in s_Coroutines)
                if (co.m_Owner == owner) co.m_Done = true;
        }

        static bool Waiting(Coroutine co)
        {
            var w = co.m_Wait;
            switch (w)
            {
                case null: return false;
                case WaitForSeconds s: return Time.time < co.m_WaitUntilTime;
                case CustomYieldInstruction c: return c.keepWaiting;
                case Coroutine other: return !other.m_Done;
                case AsyncOperation op: return !op.isDone;
                // WaitForEndOfFrame lands here with any other unknown value, so the coroutine
                // resumes at the next frame's coroutine pass, not at the end of the current frame
                // as in Unity.
                default: return false;
            }
        }

        static void Step(Coroutine co)
        {
            if (co.m_Done) return;
            // A coroutine started on an inactive object ends here silently, whereas Unity logs an
            // error and does not start it.
            if (co.m_Owner == null || co.m_Owner.m_Destroyed || !co.m_Owner.gameObject.activeInHierarchy) { co.m_Done = true; return; }
            if (Waiting(co)) return;
            co.m_Wait = null;
            while (true)
            {
                var top = co.m_Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.m_Done = true;
                    return;
                }
                if (!more)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) { co.m_Done = true; return; }
                    continue;
                }
                var current = top.Current;
                if (current is IEnumerator nested && !(current is CustomYieldInstruction))
                {
                    co.m_Stack.Push(nested);
                    continue;
                }
                co.m_Wait = current;
                if (current is WaitForSeconds s) co.m_WaitUntilTime = Time.time + s.m_Seconds;
                return;
            }
        }

        // ----- Invoke -----

        class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
            public float Repeat;
            public bool Cancelled;
        }

        internal static void Invoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { Owner = mb, Method = method, Due = Time.time + time, Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            foreach (var e in s_Invokes)
                if (e.Owner == mb && (method == null || e.Method == method)) e.Cancelled = true;
        }

        internal static bool IsInvoking(MonoBehaviour mb, string method)
        {
            return s_Invokes.Any(e => !e.Cancelled && e.Owner == mb && e.Method == method);
        }

        // ----- frames -----

        /// <summary>Runs one frame: queued callbacks, Start, Update, coroutines, Invoke, LateUpdate,
        /// end-of-frame hooks, a requested scene load and deferred destroys.</summary>
        public static void Frame()
        {
            // Game time moves by exactly FrameTime (1/30 s, times timeScale) each frame however
            // long the frame really takes, where Unity measures the real frame time; so time and
            // realtimeSinceStartup drift apart.
            Time.Advance(FrameTime);
            while (s_MainThreadQueue.TryDequeue(out var action))
            {
                try { action(); }
                catch (Exception e) { Debug.LogException(e); }
            }

            var behaviours = s_Behaviours.ToArray();
            foreach (var b in behaviours)
                if (!b.m_Started && b.m_Awoken && b.isActiveAndEnabled)
                {
                    b.m_Started = true;
                    Call(b, "Start");
                }
            foreach (var b in behaviours)
                if (b.m_Started && b.isActiveAndEnabled) Call(b, "Update");

            foreach (var co in s_Coroutines.ToArray()) Step(co);
            s_Coroutines.RemoveAll(c => c.m_Done);

            foreach (var e in s_Invokes.ToArray())
            {
                if (e.Cancelled || e.Due > Time.time) continue;
                if (e.Owner == null || e.Owner.m_Destroyed) { e.Cancelled = true; continue; }
                // A repeat below zero marks a one-shot Invoke; a repeat of zero fires once a frame
                // here, as the step is at least FrameTime, whereas Unity refuses a repeat rate
                // that small with an error.
                if (e.Repeat >= 0) e.Due += Math.Max(e.Repeat, FrameTime); else e.Cancelled = true;
                // A disabled or inactive owner misses the call, and a one-shot Invoke is then
                // dropped because it was cancelled just above, whereas Unity still runs Invoke on
                // a disabled script.
                if (e.Owner.isActiveAndEnabled) SendMessageTo(e.Owner, e.Method, null);
            }
            s_Invokes.RemoveAll(e => e.Cancelled);

            foreach (var b in s_Behaviours.ToArray())
                if (b.m_Started && b.isActiveAndEnabled) Call(b, "LateUpdate");

            try { OnFrameEnd?.Invoke(); }
            catch (Exception e) { Debug.LogException(e); }

            if (s_SceneToLoad != null)
            {
                var sceneName = s_SceneToLoad;
                var op = s_SceneOperation;
                s_SceneToLoad = null;
                s_SceneOperation = null;
                LoadSceneNow(sceneName);
                op?.Finish();
            }

            var due = s_DestroyQueue.Where(p => p.Value <= Time.time).ToList();
            foreach (var p in due)
            {
                s_DestroyQueue.Remove(p);
                DestroyNow(p.Key);
            }
        }
    }

    /// <summary>The scene stand-in: fills the serialized fields of a component that are still
    /// null, as a scene would hold them. In a scene, a component or GameObject field gets a new
    /// blank child named after the field and carrying that component, unless that component is
    /// already in the scene: a screen (View) or a singleton manager anywhere, any other game
    /// component where the scene's builder placed just one. A field of the component's own type
    /// links to another of its kind and stays empty. Lists and arrays get empty ones and strings
    /// "", which is all a component added at run time gets.</summary>
    public static class SceneStandIn
    {
        internal static int s_Filling;

        public static void FillFields(MonoBehaviour mb, bool inScene)
        {
            var type = mb.GetType();
            if (type.Assembly == typeof(Object).Assembly) return;
            s_Filling++;
            try { Fill(mb, type, inScene); }
            finally { s_Filling--; }
        }

        static void Fill(MonoBehaviour mb, Type type, bool inScene)
        {
            foreach (var f in GameObjectCloner.SerializedFields(type))
            {
                if (f.GetValue(mb) != null) continue;
                var ft = f.FieldType;
                if (ft == typeof(string)) f.SetValue(mb, "");
                else if (ft.IsArray) f.SetValue(mb, Array.CreateInstance(ft.GetElementType(), 0));
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(mb, Activator.CreateInstance(ft));
                else if (!inScene || f.IsDefined(typeof(HideInInspector), true) || Depth(mb.transform) > 12) continue;
                else if (ft == typeof(GameObject)) f.SetValue(mb, NewChild(mb, f.Name));
                else if (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && ft != type)
                    f.SetValue(mb, Reused(ft) ?? NewChild(mb, f.Name).AddComponent(ft));
            }
        }

        static int Depth(Transform t)
        {
            int d = 0;
            for (; t != null; t = t.parent) d++;
            return d;
        }

        static GameObject NewChild(MonoBehaviour owner, string childName)
        {
            var go = new GameObject(childName);
            go.transform.SetParent(owner.transform, false);
            return go;
        }

        static Component Reused(Type type)
        {
            bool unique = IsScreen(type) || type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Any(f => f.FieldType == type);
            var found = GameObject.s_All.Where(go => !go.m_Destroyed).Select(go => go.GetComponent(type)).Where(c => c != null).ToList();
            if (unique) return found.FirstOrDefault();
            // Any other game component counts as the scene's one only where the builder placed
            // exactly one; engine parts (images, texts...) always belong to their own objects.
            var placed = found.Where(c => c.m_Placed).ToList();
            return placed.Count == 1 && type.Assembly != typeof(Object).Assembly ? placed[0] : null;
        }

        static bool IsScreen(Type type)
        {
            for (var t = type.BaseType; t != null; t = t.BaseType)
                if (t.Name == "View" && t.Assembly != typeof(Object).Assembly) return true;
            return false;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;
        internal float m_WaitUntilTime;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Root = routine;
            m_Stack.Push(routine);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext() { return keepWaiting; }

        public void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float m_Until;

        public WaitForSecondsRealtime(float time) { m_Until = Time.realtimeSinceStartup + time; }

        public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_Until; } }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }

        public override bool keepWaiting { get { return !m_Predicate(); } }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;

        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }

        public override bool keepWaiting { get { return m_Predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        bool m_Done;

        public bool isDone { get { return m_Done; } }

        public float progress { get; internal set; }

        /// <summary>
        /// allowSceneActivation is kept but the scene load in Frame never reads it, and this code
        /// sets progress only in Finish, straight to 1; in Unity a false value holds the load at
        /// progress 0.9.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed;

        internal void Finish()
        {
            m_Done = true;
            progress = 1f;
            completed?.Invoke(this);
        }
    }
}
