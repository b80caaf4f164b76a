// Stand-in for FairyGUI's event system (EventDispatcher, EventListener, EventContext, callbacks).
using System.Collections.Generic;

namespace FairyGUI
{
    public delegate void EventCallback0();
    public delegate void EventCallback1(EventContext context);

    public class EventContext
    {
        public EventDispatcher sender { get; internal set; }
        public object initiator { get; internal set; }
        public string type;
        public object data;
        internal bool _stopsPropagation;
        internal bool _defaultPrevented;
    }

    /// <summary>Holds the callbacks of one event type of one dispatcher; Call runs them.</summary>
    public class EventListener
    {
        EventDispatcher _owner;
        string _type;
        EventCallback1 _callback1;
        EventCallback0 _callback0;
        EventCallback1 _captureCallback;

        public EventListener(EventDispatcher owner, string type)
        {
            _owner = owner;
            _type = type;
        }

        public string type { get { return _type; } }
        public EventDispatcher owner { get { return _owner; } }
        public bool isEmpty { get { return _callback1 == null && _callback0 == null && _captureCallback == null; } }

        public void AddCapture(EventCallback1 callback) { _captureCallback -= callback; _captureCallback += callback; }
        public void Add(EventCallback1 callback) { _callback1 -= callback; _callback1 += callback; }
        public void Remove(EventCallback1 callback) { _callback1 -= callback; }
        public void Add(EventCallback0 callback) { _callback0 -= callback; _callback0 += callback; }
        public void Remove(EventCallback0 callback) { _callback0 -= callback; }
        /// <summary>Replaces the callbacks added with Add (capture callbacks stay).</summary>
        public void Set(EventCallback1 callback) { _callback1 = null; _callback0 = null; Add(callback); }
        public void Set(EventCallback0 callback) { _callback1 = null; _callback0 = null; Add(callback); }
        public void Clear() { _callback1 = null; _callback0 = null; _captureCallback = null; }

        internal void Invoke(EventContext context)
        {
            context.sender = _owner;
            if (_captureCallback != null)
                _captureCallback(context);
            if (_callback1 != null)
                _callback1(context);
            if (_callback0 != null)
                _callback0();
        }

        /// <summary>Runs this listener's callbacks; returns whether a callback prevented the default.</summary>
        public bool Call() { return Call(null); }
        public bool Call(object data) { return _owner.DispatchEvent(_type, data); }
    }

    public class EventDispatcher
    {
        Dictionary<string, EventListener> _listeners;

        internal EventListener GetListener(string type)
        {
            if (_listeners == null)
                _listeners = new Dictionary<string, EventListener>();
            EventListener listener;
            if (!_listeners.TryGetValue(type, out listener))
            {
                listener = new EventListener(this, type);
                _listeners.Add(type, listener);
            }
            return listener;
        }

        internal EventListener TryGetListener(string type)
        {
            EventListener listener = null;
            if (_listeners != null)
                _listeners.TryGetValue(type, out listener);
            return listener;
        }

        public void RemoveEventListeners() { _listeners = null; }

        public bool DispatchEvent(string type) { return DispatchEvent(type, null); }
        public bool DispatchEvent(string type, object data)
        {
            EventListener listener = TryGetListener(type);
            if (listener == null || listener.isEmpty)
                return false;
            EventContext context = new EventContext();
            context.type = type;
            context.data = data;
            context.initiator = this;
            listener.Invoke(context);
            return context._defaultPrevented;
        }

        /// <summary>Next dispatcher a bubbling event reaches.</summary>
        internal virtual EventDispatcher bubbleParent { get { return null; } }
    }
}
