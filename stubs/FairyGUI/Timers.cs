// Stand-in for FairyGUI's Timers: callbacks after an interval, repeated, ticked once a frame by TimersEngine.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public delegate void TimerCallback(object param);

    public class Timers
    {
        class Anymous_T
        {
            public float interval;
            public int repeat;
            public TimerCallback callback;
            public object param;
            public float elapsed;
            public bool deleted;
        }

        static Timers _inst;

        GameObject _engine;
        int _engineFrame;
        int _lastTickFrame = -1;

        Dictionary<TimerCallback, Anymous_T> _items = new Dictionary<TimerCallback, Anymous_T>();
        List<Anymous_T> _toAdd = new List<Anymous_T>();

        public static int repeat;
        public static float time;

        /// <summary>The shared timer list; made on first use with a GameObject carrying TimersEngine, which ticks it every frame.</summary>
        public static Timers inst
        {
            get
            {
                if (_inst == null)
                    _inst = new Timers();
                else if (_inst._engine == null || _inst.EngineStalled())
                    _inst.CreateEngine();
                return _inst;
            }
        }

        public Timers()
        {
            _inst = this;
            CreateEngine();
        }

        /// <summary>
        /// Frames ran without the engine ticking: its object was made while the host was tearing the
        /// scene down (e.g. from an OnDestroy during a reset) and is no longer updated.
        /// </summary>
        bool EngineStalled()
        {
            int last = Mathf.Max(_engineFrame, _lastTickFrame);
            return Time.frameCount != last && Time.frameCount != last + 1;
        }

        /// <summary>The engine object lives across scene loads; it is made again if the host destroyed it.</summary>
        void CreateEngine()
        {
            _engineFrame = Time.frameCount;
            _lastTickFrame = -1;
            _engine = new GameObject("[FairyGUI.Timers]");
            Object.DontDestroyOnLoad(_engine);
            _engine.AddComponent<TimersEngine>();
        }

        public void Add(float interval, int repeat, TimerCallback callback) { Add(interval, repeat, callback, null); }
        /// <summary>Runs callback every interval seconds, repeat times (0 = until removed); re-adding the same callback restarts it.</summary>
        public void Add(float interval, int repeat, TimerCallback callback, object callbackParam)
        {
            if (callback == null)
            {
                Debug.LogWarning("timer callback is null, " + interval + "," + repeat);
                return;
            }
            Anymous_T t;
            if (_items.TryGetValue(callback, out t))
            {
                t.interval = interval;
                t.repeat = repeat;
                t.param = callbackParam;
                t.elapsed = 0;
                t.deleted = false;
                return;
            }
            t = new Anymous_T();
            t.interval = interval;
            t.repeat = repeat;
            t.callback = callback;
            t.param = callbackParam;
            _items[callback] = t;
            _toAdd.Add(t);
        }

        public bool Exists(TimerCallback callback)
        {
            Anymous_T t;
            return _items.TryGetValue(callback, out t) && !t.deleted;
        }

        public void Remove(TimerCallback callback)
        {
            Anymous_T t;
            if (_items.TryGetValue(callback, out t))
            {
                t.deleted = true;
                _items.Remove(callback);
                _toAdd.Remove(t);
            }
        }

        List<Anymous_T> _running = new List<Anymous_T>();

        /// <summary>Advances every timer by Time.deltaTime and runs those due.</summary>
        public void Update()
        {
            if (_lastTickFrame == Time.frameCount)
                return;
            _lastTickFrame = Time.frameCount;
            float dt = Time.unscaledDeltaTime;
            _running.AddRange(_toAdd);
            _toAdd.Clear();
            _running.RemoveAll(t => t.deleted);
            foreach (Anymous_T t in _running.ToArray())
            {
                if (t.deleted)
                    continue;
                t.elapsed += dt;
                if (t.elapsed < t.interval)
                    continue;
                t.elapsed -= t.interval;
                if (t.elapsed < 0 || t.elapsed > 0.03f)
                    t.elapsed = 0;
                if (t.repeat > 0)
                {
                    t.repeat--;
                    if (t.repeat == 0)
                        Remove(t.callback);
                }
                repeat = t.repeat;
                time = t.interval;
                t.callback(t.param);
            }
            _running.RemoveAll(t => t.deleted);
        }
    }
}
