// Stand-in for FairyGUI's gestures (long press, pinch, swipe) driven by the host's touch events.
using UnityEngine;

namespace FairyGUI
{
    /// <summary>Fires onBegin after the touch is held for trigger seconds, then onAction every interval (once: only once), onEnd on release.</summary>
    public class LongPressGesture : EventDispatcher
    {
        public static float TRIGGER = 1.5f;
        public static float INTERVAL = 1f;

        public float trigger;
        public float interval;
        public bool once;
        public int holdRangeRadius;

        bool _started;
        Vector2 _startPoint;

        public LongPressGesture(GObject host)
        {
            this.host = host;
            trigger = TRIGGER;
            interval = INTERVAL;
            holdRangeRadius = 50;
            Enable(true);
        }

        public GObject host { get; private set; }
        public EventListener onBegin { get { return GetListener("onLongPressBegin"); } }
        public EventListener onEnd { get { return GetListener("onLongPressEnd"); } }
        public EventListener onAction { get { return GetListener("onLongPressAction"); } }

        public void Enable(bool value)
        {
            host.onTouchBegin.Remove(__touchBegin);
            host.onTouchEnd.Remove(__touchEnd);
            if (value)
            {
                host.onTouchBegin.Add(__touchBegin);
                host.onTouchEnd.Add(__touchEnd);
            }
            else
                Cancel();
        }

        public void Cancel()
        {
            Timers.inst.Remove(__timer);
            _started = false;
        }

        public void Dispose()
        {
            Enable(false);
            host = null;
        }

        void __touchBegin(EventContext context)
        {
            // This stub measures the hold range in stage pixels and does not capture the touch;
            // FairyGUI's LongPressGesture uses host-local points and captures the touch so that
            // the release still reaches it off the host.
            _startPoint = Stage.inst.touchPosition;
            _started = false;
            Timers.inst.Add(trigger, 1, __timer);
        }

        void __timer(object param)
        {
            Vector2 pt = Stage.inst.touchPosition;
            if ((pt - _startPoint).sqrMagnitude > holdRangeRadius * holdRangeRadius)
            {
                Cancel();
                return;
            }
            if (!_started)
            {
                _started = true;
                onBegin.Call();
                if (!once)
                    Timers.inst.Add(interval, 0, __timer);
            }
            onAction.Call();
        }

        void __touchEnd(EventContext context)
        {
            bool started = _started;
            Cancel();
            if (started)
                onEnd.Call();
        }
    }

    /// <summary>Two-finger pinch on the host: scale is the finger distance over the starting distance, delta its change.</summary>
    public class PinchGesture : EventDispatcher
    {
        public float scale;
        public float delta;

        float _startDistance;
        float _lastScale;
        bool _started;

        public PinchGesture(GObject host)
        {
            this.host = host;
            Enable(true);
        }

        public GObject host { get; private set; }
        public EventListener onBegin { get { return GetListener("onPinchBegin"); } }
        public EventListener onEnd { get { return GetListener("onPinchEnd"); } }
        public EventListener onAction { get { return GetListener("onPinchAction"); } }

        public void Enable(bool value)
        {
            host.onTouchMove.Remove(__touchMove);
            host.onTouchEnd.Remove(__touchEnd);
            if (value)
            {
                host.onTouchMove.Add(__touchMove);
                host.onTouchEnd.Add(__touchEnd);
            }
        }

        public void Dispose()
        {
            Enable(false);
            host = null;
        }

        void __touchMove(EventContext context)
        {
            // Only Unity's device touches count here; FairyGUI's PinchGesture takes both points
            // from the stage's touch events and begins on the second touch-down.
            Touch[] touches = Input.touches;
            if (touches.Length < 2)
                return;
            float distance = Vector2.Distance(touches[0].position, touches[1].position);
            if (!_started)
            {
                _started = true;
                _startDistance = Mathf.Max(1, distance);
                _lastScale = 1;
                scale = 1;
                delta = 0;
                onBegin.Call();
                return;
            }
            scale = distance / _startDistance;
            delta = scale - _lastScale;
            _lastScale = scale;
            onAction.Call();
        }

        void __touchEnd(EventContext context)
        {
            if (!_started)
                return;
            _started = false;
            onEnd.Call();
        }
    }

    /// <summary>A drag on the host: delta is the move since the last event, position the move since the start.</summary>
    public class SwipeGesture : EventDispatcher
    {
        public Vector2 delta;
        public Vector2 position;
        public Vector2 velocity;

        Vector2 _startPoint;
        Vector2 _lastPoint;
        float _lastTime;
        bool _touching;

        public SwipeGesture(GObject host)
        {
            this.host = host;
            Enable(true);
        }

        public GObject host { get; private set; }
        public EventListener onBegin { get { return GetListener("onSwipeBegin"); } }
        public EventListener onMove { get { return GetListener("onSwipeMove"); } }
        public EventListener onEnd { get { return GetListener("onSwipeEnd"); } }

        public void Enable(bool value)
        {
            host.onTouchBegin.Remove(__touchBegin);
            host.onTouchMove.Remove(__touchMove);
            host.onTouchEnd.Remove(__touchEnd);
            if (value)
            {
                host.onTouchBegin.Add(__touchBegin);
                host.onTouchMove.Add(__touchMove);
                host.onTouchEnd.Add(__touchEnd);
            }
        }

        public void Dispose()
        {
            Enable(false);
            host = null;
        }

        void __touchBegin(EventContext context)
        {
            _touching = true;
            _startPoint = _lastPoint = Stage.inst.touchPosition;
            _lastTime = Time.unscaledTime;
            delta = Vector2.zero;
            position = Vector2.zero;
            velocity = Vector2.zero;
            // This stub fires onBegin on touch-down and onEnd on any release; FairyGUI's
            // SwipeGesture waits for the first move before onBegin and sends no onEnd when nothing
            // moved.
            onBegin.Call();
        }

        void __touchMove(EventContext context)
        {
            if (!_touching)
                return;
            Vector2 pt = Stage.inst.touchPosition;
            delta = pt - _lastPoint;
            position = pt - _startPoint;
            float dt = Time.unscaledTime - _lastTime;
            velocity = dt > 0 ? delta / dt : Vector2.zero;
            _lastPoint = pt;
            _lastTime = Time.unscaledTime;
            onMove.Call();
        }

        void __touchEnd(EventContext context)
        {
            if (!_touching)
                return;
            _touching = false;
            onEnd.Call();
        }
    }
}
