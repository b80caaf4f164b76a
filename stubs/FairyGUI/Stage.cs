// Stand-in for FairyGUI's Stage: the root of the display list; turns the player's mouse/touch input into UI events.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public class Stage : Container
    {
        static Stage _inst;

        StageEngine _engine;
        int _engineFrame;
        int _lastInputFrame = -1;

        DisplayObject _touchBeginTarget;
        Vector2 _lastTouchPosition;

        public static Stage inst
        {
            get
            {
                if (_inst == null)
                {
                    _inst = new Stage();
                    _inst.name = "Stage";
                }
                EnsureEngine();
                return _inst;
            }
        }

        /// <summary>(Re)makes the engine that feeds input when the host destroyed it or stopped updating it.</summary>
        internal static void EnsureEngine()
        {
            if (_inst == null || (_inst._engine != null && !_inst.EngineStalled()))
                return;
            _inst._engineFrame = Time.frameCount;
            _inst._lastInputFrame = -1;
            _inst._engine = _inst.gameObject.AddComponent<StageEngine>();
        }

        /// <summary>Frames ran without the engine: it was made while the host tore the scene down and is not updated.</summary>
        bool EngineStalled()
        {
            int last = Mathf.Max(_engineFrame, _lastInputFrame);
            return Time.frameCount != last && Time.frameCount != last + 1;
        }

        /// <summary>True while the mouse or first touch is over a UI object.</summary>
        public static bool isTouchOnUI { get { return _inst != null && _inst.touchTarget != null; } }

        public Stage()
        {
            SetSize(Screen.width, Screen.height);
        }

        /// <summary>Touch/mouse position in stage coordinates (y down).</summary>
        public Vector2 touchPosition
        {
            get
            {
                Touch[] touches = Input.touches;
                Vector3 p = touches.Length > 0 ? (Vector3)touches[0].position : Input.mousePosition;
                return new Vector2(p.x, Screen.height - p.y);
            }
        }

        /// <summary>The UI object under the mouse or first touch, or null.</summary>
        public DisplayObject touchTarget { get { return HitTest(touchPosition); } }

        internal override DisplayObject HitTest(Vector2 stagePoint)
        {
            SetSize(Screen.width, Screen.height);
            return base.HitTest(stagePoint);
        }

        static List<EventDispatcher> Chain(DisplayObject target)
        {
            List<EventDispatcher> chain = new List<EventDispatcher>();
            for (DisplayObject d = target; d != null; d = d.parent)
            {
                chain.Add(d);
                if (d.gOwner != null)
                    chain.Add(d.gOwner);
            }
            return chain;
        }

        static void Bubble(DisplayObject target, string type)
        {
            EventContext context = new EventContext();
            context.type = type;
            context.initiator = target;
            foreach (EventDispatcher dispatcher in Chain(target))
            {
                EventListener listener = dispatcher.TryGetListener(type);
                if (listener == null || listener.isEmpty)
                    continue;
                listener.Invoke(context);
                if (context._stopsPropagation)
                    break;
            }
        }

        /// <summary>One frame of input: touch begin, move, end and click, bubbling from the object hit.</summary>
        internal void HandleInput()
        {
            if (_lastInputFrame == Time.frameCount)
                return;
            _lastInputFrame = Time.frameCount;
            bool down, up, pressed;
            Touch[] touches = Input.touches;
            if (touches.Length > 0)
            {
                Touch touch = touches[0];
                down = touch.phase == TouchPhase.Began;
                up = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
                pressed = !up;
            }
            else
            {
                down = Input.GetMouseButtonDown(0);
                up = Input.GetMouseButtonUp(0);
                pressed = Input.GetMouseButton(0);
            }
            Vector2 pos = touchPosition;
            if (down)
            {
                _touchBeginTarget = HitTest(pos);
                Bubble(_touchBeginTarget ?? this, "onTouchBegin");
            }
            else if (pressed && _touchBeginTarget != null && pos != _lastTouchPosition)
            {
                Bubble(_touchBeginTarget, "onTouchMove");
            }
            if (up)
            {
                DisplayObject begin = _touchBeginTarget;
                _touchBeginTarget = null;
                DisplayObject hit = HitTest(pos);
                Bubble(begin ?? hit ?? this, "onTouchEnd");
                if (begin != null && hit != null && Chain(hit).Contains(begin))
                    Bubble(begin, "onClick");
            }
            _lastTouchPosition = pos;
        }
    }

    /// <summary>Drives the stage from the player's frames.</summary>
    public class StageEngine : MonoBehaviour
    {
        void Update()
        {
            Stage.inst.HandleInput();
        }
    }
}
