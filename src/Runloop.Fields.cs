/*
 * Runloop's shared state: a static instance and destroyed flag, a lock object, a queue of
 * observers, and per-type observer queues for reuse.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class Runloop {
    private static Runloop s_instance;
    private static bool s_isDestroy;

    private object m_lock = new object();
    private Queue<RunloopObserver> m_queue = new Queue<RunloopObserver>();
    private Dictionary<Type, Queue<RunloopObserver>> m_recycleDict = new Dictionary<Type, Queue<RunloopObserver>>();
}
