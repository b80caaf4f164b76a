/*
 * A singleton MonoBehaviour that queues observer objects and runs each one's Operate on Unity's
 * Update, pooling finished observers per runtime type for reuse. Callers take an instance from
 * Create<T>, which reuses a pooled one or constructs a new one and marks it for recycling, then
 * pass it to Add. Update drains the whole queue every frame. After Operate, an observer whose
 * recycle flag is still set is Reset and returned to its type's pool. The pending queue and the
 * pools are guarded by the same m_lock.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Runloop : MonoBehaviour {

    /// <summary>
    /// Cap on each type's pool: once a type already holds 64 instances, further recycled observers
    /// of that type are dropped without being reset.
    /// </summary>
    private static int MaxRecycle = 64;

    /// <summary>
    /// On first use this creates a "Runloop" GameObject and, if a GameObject named "GameManager"
    /// exists, parents it there.
    /// </summary>
    public static Runloop Instance() {
        if (null == s_instance) {
            GameObject obj = new GameObject("Runloop");
            s_instance = obj.AddComponent<Runloop>();
            GameObject oMan = GameObject.Find("GameManager");
            if (null != oMan) {
                s_instance.transform.SetParent(oMan.transform);
            }
        }        
        return s_instance;
    }

    /// <summary>
    /// AddComponent runs Awake at once, so s_instance is set here before Instance() assigns it. A
    /// Runloop placed in a scene also takes over the singleton.
    /// </summary>
    void Awake() {
        s_instance = this;
    }
    private void AddObserver(RunloopObserver observer) {
        if (observer == null) {
            return;
        }
        lock (m_lock) {
            m_queue.Enqueue(observer);
        }
    }
    /// <summary>
    /// Returns null when the type has no pool yet or its pool is empty, and Create then falls back
    /// to new T().
    /// </summary>
    private RunloopObserver CreateObserverFromRecycle(Type type) {
        lock (m_lock) {
            Queue<RunloopObserver> queue = null;
            if (m_recycleDict.ContainsKey(type)) {
                queue = m_recycleDict[type];
            }
            if (null == queue) {
                return null;
            }
            if (0 == queue.Count) {
                return null;
            }
            return queue.Dequeue();
        }
    }
    private void RecycleObserver(RunloopObserver observer) {
        lock(m_lock) {
            // The pool is keyed by runtime type, which matches Create<T> looking up typeof(T).
            Type type = observer.GetType();
            Queue<RunloopObserver> queue = null;
            if (m_recycleDict.ContainsKey(type)) {
                queue = m_recycleDict[type];
            }
            else {
                queue = new Queue<RunloopObserver>();
                m_recycleDict[type] = queue;
            }
            if (queue.Count < MaxRecycle) {
                observer.Reset();
                queue.Enqueue(observer);
            }
        }
    }
    private RunloopObserver Pop() {
        lock (m_lock) {
            if (0 == m_queue.Count) {
                return null;
            }
            else {
                return m_queue.Dequeue();
            }
        }
    }
    /// <summary>
    /// Pop releases the lock before Operate runs, so an Operate that calls Add enqueues onto the
    /// same queue, and that observer runs in this same loop.
    /// </summary>
    void Update() {
        while (true) {
            RunloopObserver ob = Pop();
            if (ob == null) {
                break;
            }
            ob.Operate();
            if (ob != null && ob.recycle) {
                this.RecycleObserver(ob);
            }
        }
    }
    void OnDestroy() {
        // Once set, Create returns null and Add ignores its argument, so Instance() is not called
        // again during teardown.
        s_isDestroy = true;
    }
    public static T Create<T>() where T : RunloopObserver, new() {
        if (s_isDestroy) {
            return null;
        }
        Type type = typeof(T);
        RunloopObserver observer = Instance().CreateObserverFromRecycle(type);
        if (null == observer) {
            observer = new T();
        }
        // Every observer handed out by Create is flagged for recycling. An observer built with new
        // and passed straight to Add keeps its own flag.
        observer.recycle = true;
        return observer as T;
    }
    public static void Add(RunloopObserver observer) {
        if (s_isDestroy) {
            return;
        }
        Instance().AddObserver(observer);
    }
}
