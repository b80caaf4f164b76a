// Stand-in for the Unity player loop: scene registry, messages found by reflection, coroutines,
// Invoke timers, deferred destruction and the order of one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal sealed class MessageSet
    {
        public MethodInfo Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy, OnApplicationQuit;
        public int Order;
        public bool PerFrame { get { return Update != null || LateUpdate != null || FixedUpdate != null; } }
    }

    internal static class FrameLoop
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static readonly object s_lock = new object();
        static readonly Dictionary<Type, MessageSet> s_messages = new Dictionary<Type, MessageSet>();
        static readonly List<GameObject> s_objects = new List<GameObject>();
        static readonly List<Component> s_ticking = new List<Component>();
        static readonly List<Component> s_startQueue = new List<Component>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        static readonly List<Object> s_destroyQueue = new List<Object>();
        static readonly List<KeyValuePair<Object, float>> s_timedDestroy = new List<KeyValuePair<Object, float>>();
        static readonly List<AsyncOperation> s_operations = new List<AsyncOperation>();
        static long s_tick;

        internal static bool QuitRequested;

        sealed class InvokeEntry
        {
            public MonoBehaviour Target;
            public string Method;
            public float Due;
            public float Repeat;
            public bool Cancelled;
        }

        enum Phase { Fixed, Update, EndOfFrame }

        // ---------------- messages ----------------
        internal static MessageSet Messages(Type type)
        {
            lock (s_lock)
            {
                if (s_messages.TryGetValue(type, out MessageSet set)) return set;
                set = new MessageSet
                {
                    Awake = Find(type, "Awake"),
                    OnEnable = Find(type, "OnEnable"),
                    Start = Find(type, "Start"),
                    Update = Find(type, "Update"),
                    LateUpdate = Find(type, "LateUpdate"),
                    FixedUpdate = Find(type, "FixedUpdate"),
                    OnDisable = Find(type, "OnDisable"),
                    OnDestroy = Find(type, "OnDestroy"),
                    OnApplicationQuit = Find(type, "OnApplicationQuit"),
                };
                DefaultExecutionOrder order = (DefaultExecutionOrder)Attribute.GetCustomAttribute(type, typeof(DefaultExecutionOrder), true);
                if (order != null) set.Order = order.order;
                s_messages[type] = set;
                return set;
            }
        }

        /// <summary>The most-derived parameterless declaration of a message, private ones included.</summary>
        static MethodInfo Find(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, Declared, null, Type.EmptyTypes, null);
                if (m != null && !m.IsGenericMethodDefinition) return m;
            }
            return null;
        }

        static MessageSet MessagesOf(Component c)
        {
            return c.m_messages ?? (c.m_messages = Messages(c.GetType()));
        }

        static void Send(Component c, MethodInfo m)
        {
            if (m == null) return;
            try
            {
                // DoNotWrapExceptions lets the catch below see the script's own exception instead
                // of a TargetInvocationException.
                object r = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
                // Only Start's enumerator runs as a coroutine; an IEnumerator returned by any
                // other message is dropped, so its body never runs.
                if (r is IEnumerator e && c is MonoBehaviour mb && m.Name == "Start") StartCoroutine(mb, e, null);
            }
            catch (Exception e) { Debug.LogException(e, c); }
        }

        static MethodInfo FindByName(Type type, string name, object arg)
        {
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Declared))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && arg == null) return m;
                    // With a null arg, any single reference-type parameter matches and receives
                    // null; overloads within one type are tried in reflection's unspecified order.
                    if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) return m;
                }
            }
            return null;
        }

        /// <summary>Calls a method by name (Invoke/SendMessage style); false if there is none.</summary>
        internal static bool CallByName(Component c, string name, object arg)
        {
            MethodInfo m = FindByName(c.GetType(), name, arg);
            if (m == null) return false;
            try { m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null); }
            catch (Exception e) { Debug.LogException(e, c); }
            return true;
        }

        internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindByName(mb.GetType(), name, arg);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) return null;
            return (IEnumerator)m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
        }

        // ---------------- registry and lifecycle ----------------
        internal static void RegisterObject(GameObject go) { s_objects.Add(go); }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (GameObject go in s_objects.ToArray())
                if (!go.m_destroyed) yield return go;
        }

        internal static List<GameObject> Roots()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in s_objects)
                if (!go.m_destroyed && go.transform.parent == null) roots.Add(go);
            return roots;
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is Transform) return;
            MessageSet set = MessagesOf(c);
            if (set.PerFrame)
            {
                int i = s_ticking.Count;
                while (i > 0 && MessagesOf(s_ticking[i - 1]).Order > set.Order) i--;
                s_ticking.Insert(i, c);
            }
            if (c.m_gameObject.activeInHierarchy) RefreshComponent(c);
        }

        internal static void RefreshActivation(GameObject root)
        {
            List<GameObject> all = new List<GameObject>();
            GameObject.CollectSubtree(root, all);
            foreach (GameObject go in all)
                foreach (Component c in go.m_components.ToArray())
                    RefreshComponent(c);
        }

        /// <summary>Brings a component's Awake/OnEnable/OnDisable/Start state in line with its object and enabled flag.</summary>
        internal static void RefreshComponent(Component c)
        {
            if (c.m_destroyed || c is Transform || c.m_gameObject == null || !c.m_gameObject.m_inScene) return;
            MessageSet set = MessagesOf(c);
            bool active = c.m_gameObject.activeInHierarchy;
            if (active && !c.m_awoken)
            {
                c.m_awoken = true;
                Send(c, set.Awake);
                if (c.m_destroyed) return;
                // Awake may deactivate the object or destroy the component, so both are checked
                // again before OnEnable.
                active = c.m_gameObject.activeInHierarchy;
            }
            bool want = active && c.IsEnabledFlag;
            if (want && !c.m_enableSent)
            {
                c.m_enableSent = true;
                Send(c, set.OnEnable);
            }
            else if (!want && c.m_enableSent)
            {
                c.m_enableSent = false;
                Send(c, set.OnDisable);
            }
            if (c.m_enableSent && !c.m_started && !c.m_startQueued)
            {
                c.m_startQueued = true;
                s_startQueue.Add(c);
            }
            // Coroutines stop when the object goes inactive but not when only the behaviour is
            // disabled, as in Unity.
            if (!c.m_gameObject.activeInHierarchy && c is MonoBehaviour mb) StopCoroutines(mb, co => true);
        }

        static void RunStarts()
        {
            // This loops because a Start can enable or add components that queue their own Start,
            // and those then run in this same call.
            while (s_startQueue.Count > 0)
            {
                Component[] batch = s_startQueue.ToArray();
                s_startQueue.Clear();
                foreach (Component c in batch)
                {
                    c.m_startQueued = false;
                    if (c.m_destroyed || c.m_started || !c.m_enableSent) continue;
                    c.m_started = true;
                    Send(c, MessagesOf(c).Start);
                }
            }
        }

        // ---------------- destruction ----------------
        internal static void ScheduleDestroy(Object obj, float t)
        {
            // A delayed destroy adds a new entry on every call, with no deduplication, due at
            // scaled Time.time; once due, it joins the immediate queue.
            if (t > 0f) { s_timedDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); return; }
            if (obj.m_destroyPending) return;
            obj.m_destroyPending = true;
            s_destroyQueue.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.IsAlive(obj)) return;
            if (obj is GameObject go) DestroyGameObject(go);
            else if (obj is Component c) DestroyComponent(c);
            else obj.OnDestroyInternal();
        }

        static void DestroyGameObject(GameObject go)
        {
            List<GameObject> all = new List<GameObject>();
            GameObject.CollectSubtree(go, all);
            foreach (GameObject g in all)
                foreach (Component c in g.m_components.ToArray())
                    if (c.m_enableSent && !c.m_destroyed) { c.m_enableSent = false; Send(c, MessagesOf(c).OnDisable); }
            foreach (GameObject g in all)
                foreach (Component c in g.m_components.ToArray())
                {
                    if (c.m_destroyed || c is Transform) continue;
                    if (c is MonoBehaviour mb) { StopCoroutines(mb, co => true); CancelInvoke(mb, null); }
                    if (c.m_awoken) Send(c, MessagesOf(c).OnDestroy);
                }
            if (!go.m_destroyed) go.transform.SetParentRaw(null);
            foreach (GameObject g in all) g.OnDestroyInternal();
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_enableSent) { c.m_enableSent = false; Send(c, MessagesOf(c).OnDisable); }
            if (c is MonoBehaviour mb) { StopCoroutines(mb, co => true); CancelInvoke(mb, null); }
            if (c.m_awoken) Send(c, MessagesOf(c).OnDestroy);
            if (c.m_gameObject != null) c.m_gameObject.m_components.Remove(c);
            c.OnDestroyInternal();
        }

        static void ProcessDestroys()
        {
            while (s_destroyQueue.Count > 0)
            {
                Object[] batch = s_destroyQueue.ToArray();
                s_destroyQueue.Clear();
                foreach (Object o in batch) { o.m_destroyPending = false; DestroyNow(o); }
            }
        }

        static void ProcessTimedDestroys()
        {
            // The loop runs backwards so that RemoveAt does not shift entries still to be visited;
            // a due object is destroyed by the next ProcessDestroys.
            for (int i = s_timedDestroy.Count - 1; i >= 0; i--)
            {
                if (s_timedDestroy[i].Value > Time.time) continue;
                Object o = s_timedDestroy[i].Key;
                s_timedDestroy.RemoveAt(i);
                ScheduleDestroy(o, 0f);
            }
        }

        // ---------------- coroutines ----------------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine co = new Coroutine { m_owner = owner, m_root = routine, m_methodName = methodName };
            co.m_stack.Push(routine);
            s_coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            while (!co.m_done)
            {
                if (!Object.IsAlive(co.m_owner)) { Finish(co); return; }
                IEnumerator top = co.m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e, co.m_owner);
                    Finish(co);
                    return;
                }
                if (co.m_done) return;
                if (!more)
                {
                    co.m_stack.Pop();
                    if (co.m_stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                // A CustomYieldInstruction is an IEnumerator too, but it is polled through
                // keepWaiting in Ready rather than stepped as a nested routine.
                if (y is IEnumerator nested && !(y is CustomYieldInstruction))
                {
                    co.m_stack.Push(nested);
                    continue;
                }
                Suspend(co, y);
                return;
            }
        }

        static void Suspend(Coroutine co, object y)
        {
            co.m_wait = y;
            co.m_suspendedTick = s_tick;
            if (y is WaitForSeconds w) co.m_resumeAt = Time.time + w.m_Seconds;
            else if (y is Coroutine other && !other.m_done)
                (other.m_waiters ?? (other.m_waiters = new List<Coroutine>())).Add(co);
        }

        static void Finish(Coroutine co)
        {
            if (co.m_done) return;
            co.m_done = true;
            co.m_wait = null;
            List<Coroutine> waiters = co.m_waiters;
            co.m_waiters = null;
            // Waiters resume at once within this call, not on a later pass.
            if (waiters != null)
                foreach (Coroutine w in waiters)
                    if (!w.m_done && ReferenceEquals(w.m_wait, co)) { w.m_wait = null; Step(w); }
        }

        static bool Ready(Coroutine co, Phase phase)
        {
            // This stops a second step in one pass: a coroutine started, or woken by Finish,
            // during this pass carries the current s_tick.
            if (co.m_suspendedTick >= s_tick) return false;
            object y = co.m_wait;
            if (y is WaitForFixedUpdate) return phase == Phase.Fixed;
            if (y is WaitForEndOfFrame) return phase == Phase.EndOfFrame;
            if (phase != Phase.Update) return false;
            if (y is WaitForSeconds) return Time.time >= co.m_resumeAt;
            if (y is CustomYieldInstruction cy)
            {
                try { return !cy.keepWaiting; }
                catch (Exception e) { Debug.LogException(e, co.m_owner); return true; }
            }
            if (y is Coroutine other) return other.m_done;
            if (y is AsyncOperation op) return op.isDone;
            return true;
        }

        static void ResumeCoroutines(Phase phase)
        {
            s_tick++;
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_done) continue;
                if (!Object.IsAlive(co.m_owner)) { Finish(co); continue; }
                if (Ready(co, phase)) Step(co);
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in s_coroutines.ToArray())
                if (!co.m_done && ReferenceEquals(co.m_owner, owner) && match(co)) Finish(co);
        }

        // ---------------- Invoke ----------------
        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            s_invokes.Add(new InvokeEntry { Target = mb, Method = method, Due = Time.time + Math.Max(0f, time), Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            foreach (InvokeEntry e in s_invokes)
                if (ReferenceEquals(e.Target, mb) && (method == null || e.Method == method)) e.Cancelled = true;
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_invokes.ToArray())
            {
                if (e.Cancelled || e.Due > Time.time) continue;
                if (!Object.IsAlive(e.Target)) { e.Cancelled = true; continue; }
                // A repeat of zero or less fires once; otherwise Due moves by exactly Repeat, and
                // since at most one call happens per pass, a long stall is caught up one call per
                // frame.
                if (e.Repeat > 0f) e.Due += e.Repeat; else e.Cancelled = true;
                if (!CallByName(e.Target, e.Method, null))
                    Debug.LogError("Trying to Invoke method: " + e.Target.GetType().Name + "." + e.Method + " couldn't be called.");
            }
            s_invokes.RemoveAll(e => e.Cancelled);
        }

        // ---------------- async operations ----------------
        internal static void AddOperation(AsyncOperation op) { s_operations.Add(op); }

        static void TickOperations()
        {
            foreach (AsyncOperation op in s_operations.ToArray())
            {
                bool done;
                try { done = op.Tick(); }
                catch (Exception e) { Debug.LogException(e); done = true; op.Complete(); }
                if (done) s_operations.Remove(op);
            }
        }

        // ---------------- the frame ----------------
        /// <summary>One frame: async operations, FixedUpdate steps, Start, Update, coroutines and Invokes,
        /// LateUpdate, end-of-frame coroutines, then deferred destruction.</summary>
        internal static void RunFrame(float realDelta)
        {
            Time.BeginFrame(realDelta);
            Input.BeginFrame();
            TickOperations();
            // This caps fixed steps per frame: with maximumDeltaTime 0.5 and fixedDeltaTime 0.125,
            // at most 4 run, and any further backlog is dropped by moving fixed time up to the
            // frame time.
            int maxSteps = (int)Math.Ceiling(Time.maximumDeltaTime / Time.fixedDeltaTime);
            for (int step = 0; Time.s_fixedTime + Time.fixedDeltaTime <= Time.s_time; step++)
            {
                if (step >= maxSteps) { Time.s_fixedTime = Time.s_time; break; }
                Time.s_fixedTime += Time.fixedDeltaTime;
                Time.s_inFixedStep = true;
                try
                {
                    RunStarts();
                    foreach (Component c in s_ticking.ToArray())
                        if (!c.m_destroyed && c.m_started && c.m_enableSent) Send(c, MessagesOf(c).FixedUpdate);
                    ResumeCoroutines(Phase.Fixed);
                }
                finally { Time.s_inFixedStep = false; }
            }
            RunStarts();
            foreach (Component c in s_ticking.ToArray())
                if (!c.m_destroyed && c.m_started && c.m_enableSent) Send(c, MessagesOf(c).Update);
            ResumeCoroutines(Phase.Update);
            RunInvokes();
            ProcessDestroys();
            foreach (Component c in s_ticking.ToArray())
                if (!c.m_destroyed && c.m_started && c.m_enableSent) Send(c, MessagesOf(c).LateUpdate);
            ProcessDestroys();
            ResumeCoroutines(Phase.EndOfFrame);
            ProcessTimedDestroys();
            ProcessDestroys();
            s_ticking.RemoveAll(c => c.m_destroyed);
            s_objects.RemoveAll(g => g.m_destroyed);
        }

        /// <summary>Destroys every root object except those marked DontDestroyOnLoad (a Single scene load).</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject go in Roots())
                if (!go.m_dontDestroyOnLoad) DestroyNow(go);
            s_objects.RemoveAll(g => g.m_destroyed);
        }

        /// <summary>Application quit: OnApplicationQuit on every live component, then the whole scene is destroyed.</summary>
        internal static void Quit()
        {
            foreach (GameObject go in SceneObjects())
                foreach (Component c in go.m_components.ToArray())
                    if (!c.m_destroyed && !(c is Transform)) Send(c, MessagesOf(c).OnApplicationQuit);
            Clear();
        }

        /// <summary>Destroys everything and empties all queues.</summary>
        internal static void Clear()
        {
            foreach (GameObject go in Roots()) DestroyNow(go);
            s_objects.Clear();
            s_ticking.Clear();
            s_startQueue.Clear();
            // This sets m_done directly instead of calling Finish, so waiting coroutines are not
            // stepped.
            foreach (Coroutine co in s_coroutines) co.m_done = true;
            s_coroutines.Clear();
            s_invokes.Clear();
            s_destroyQueue.Clear();
            s_timedDestroy.Clear();
            s_operations.Clear();
            QuitRequested = false;
        }
    }
}
