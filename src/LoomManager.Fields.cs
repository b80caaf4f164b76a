/*
 * Holds queued actions and DelayedQueueItem entries in paired lists, _actions with _currentActions
 * and _delayed with _currentDelayed, plus a maximum and a current thread count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class LoomManager {
    /// <summary>
    /// An action due at a Time.time.
    /// </summary>
    public class DelayedQueueItem {
        public float time;
        public Action action;
    }

    private int maxThreads;
    private int numThreads;

    private List<Action> _actions;
    private List<Action> _currentActions;
    private List<DelayedQueueItem> _delayed;
    private List<DelayedQueueItem> _currentDelayed;
}
