// Stand-in for UnityEngine.Input: no device; nothing is pressed unless the player replays a
// recorded event file (--input FILE: a JSON list of {time, type: key|mouse|touch, key, button,
// down, x, y, phase, fingerId}, times in seconds of unscaled play time).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public class Gyroscope
    {
        public bool enabled { get; set; }
        public float updateInterval { get; set; } = 0.0166f;
        /// <summary>
        /// The sensor readings are fixed in this stub: attitude is always the identity and the
        /// other vectors zero, even when enabled is set, whereas Unity reports live device data
        /// while the gyroscope is enabled.
        /// </summary>
        public Quaternion attitude { get { return Quaternion.identity; } }
        public Vector3 gravity { get { return Vector3.zero; } }
        public Vector3 rotationRate { get { return Vector3.zero; } }
        public Vector3 rotationRateUnbiased { get { return Vector3.zero; } }
        public Vector3 userAcceleration { get { return Vector3.zero; } }
    }

    public class Input
    {
        sealed class Event
        {
            public float Time;
            public string Type;
            public KeyCode Key;
            public int Button;
            public bool? Down;
            public float? X, Y;
            public TouchPhase Phase;
            public int FingerId;
        }

        static readonly List<Event> s_events = new List<Event>();
        static int s_next;
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_up = new HashSet<KeyCode>();
        static readonly List<Touch> s_touches = new List<Touch>();
        static Vector3 s_mouse, s_mouseLast;
        static readonly Gyroscope s_gyro = new Gyroscope();

        /// <summary>Loads the replay file given to the player with --input.</summary>
        internal static void LoadReplay(string file)
        {
            Reset();
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                foreach (JsonElement e in doc.RootElement.EnumerateArray())
                {
                    Event ev = new Event { Time = (float)e.GetProperty("time").GetDouble(), Type = e.GetProperty("type").GetString() };
                    JsonElement v;
                    if (e.TryGetProperty("key", out v)) ev.Key = (KeyCode)Enum.Parse(typeof(KeyCode), v.GetString(), true);
                    if (e.TryGetProperty("button", out v)) ev.Button = v.GetInt32();
                    if (e.TryGetProperty("down", out v)) ev.Down = v.GetBoolean();
                    if (e.TryGetProperty("up", out v)) ev.Down = !v.GetBoolean();
                    if (e.TryGetProperty("x", out v)) ev.X = (float)v.GetDouble();
                    if (e.TryGetProperty("y", out v)) ev.Y = (float)v.GetDouble();
                    if (e.TryGetProperty("phase", out v)) ev.Phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), v.GetString(), true);
                    if (e.TryGetProperty("fingerId", out v)) ev.FingerId = v.GetInt32();
                    s_events.Add(ev);
                }
            }
            s_events.Sort((a, b) => a.Time.CompareTo(b.Time));
        }

        internal static void Reset()
        {
            s_events.Clear(); s_next = 0;
            s_held.Clear(); s_down.Clear(); s_up.Clear(); s_touches.Clear();
            s_mouse = s_mouseLast = Vector3.zero;
        }

        /// <summary>Called at the start of each frame: applies the replayed events that are due.</summary>
        internal static void BeginFrame()
        {
            s_down.Clear();
            s_up.Clear();
            s_mouseLast = s_mouse;
            for (int i = s_touches.Count - 1; i >= 0; i--)
            {
                Touch t = s_touches[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { s_touches.RemoveAt(i); continue; }
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = Vector2.zero;
                s_touches[i] = t;
            }
            while (s_next < s_events.Count && s_events[s_next].Time <= Time.unscaledTime) Apply(s_events[s_next++]);
        }

        static void Apply(Event ev)
        {
            switch (ev.Type)
            {
                case "key":
                    Press(ev.Key, ev.Down ?? true);
                    break;
                case "mouse":
                    if (ev.X.HasValue || ev.Y.HasValue) s_mouse = new Vector3(ev.X ?? s_mouse.x, ev.Y ?? s_mouse.y, 0f);
                    if (ev.Down.HasValue) Press(KeyCode.Mouse0 + ev.Button, ev.Down.Value);
                    break;
                case "touch":
                    Vector2 pos = new Vector2(ev.X ?? 0f, ev.Y ?? 0f);
                    int i = s_touches.FindIndex(t => t.fingerId == ev.FingerId);
                    Touch touch = i >= 0 ? s_touches[i] : new Touch { fingerId = ev.FingerId, position = pos, tapCount = 1 };
                    touch.deltaPosition = pos - touch.position;
                    touch.position = pos;
                    touch.phase = ev.Phase;
                    if (i >= 0) s_touches[i] = touch; else s_touches.Add(touch);
                    break;
            }
        }

        static void Press(KeyCode key, bool down)
        {
            if (down) { if (s_held.Add(key)) s_down.Add(key); }
            else if (s_held.Remove(key)) s_up.Add(key);
        }

        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
        public static bool GetMouseButton(int button) { return s_held.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return s_down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return s_up.Contains(KeyCode.Mouse0 + button); }
        public static Vector3 mousePosition { get { return s_mouse; } }
        public static Touch[] touches { get { return s_touches.ToArray(); } }
        public static Gyroscope gyro { get { return s_gyro; } }

        /// <summary>The default input axes: mouse motion (sensitivity 0.1) and the arrow/WASD keys.</summary>
        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                case "Mouse X": return (s_mouse.x - s_mouseLast.x) * 0.1f;
                case "Mouse Y": return (s_mouse.y - s_mouseLast.y) * 0.1f;
                // The keyboard axes jump straight between -1, 0 and 1 from the held keys; Unity's
                // default Horizontal and Vertical axes ramp toward the target over several frames
                // (sensitivity and gravity 3), so intermediate values never appear here.
                case "Horizontal": return Axis(KeyCode.RightArrow, KeyCode.D) - Axis(KeyCode.LeftArrow, KeyCode.A);
                case "Vertical": return Axis(KeyCode.UpArrow, KeyCode.W) - Axis(KeyCode.DownArrow, KeyCode.S);
            }
            throw new ArgumentException("Input Axis " + axisName + " is not setup.");
        }

        static float Axis(KeyCode a, KeyCode b) { return s_held.Contains(a) || s_held.Contains(b) ? 1f : 0f; }

        /// <summary>The default virtual buttons.</summary>
        public static bool GetButton(string buttonName)
        {
            foreach (KeyCode k in ButtonKeys(buttonName)) if (s_held.Contains(k)) return true;
            return false;
        }

        static KeyCode[] ButtonKeys(string buttonName)
        {
            switch (buttonName)
            {
                case "Submit": return new[] { KeyCode.Return, KeyCode.KeypadEnter, KeyCode.Space };
                case "Cancel": return new[] { KeyCode.Escape };
                case "Fire1": return new[] { KeyCode.LeftControl, KeyCode.Mouse0 };
                case "Fire2": return new[] { KeyCode.LeftAlt, KeyCode.Mouse1 };
                case "Fire3": return new[] { KeyCode.LeftShift, KeyCode.Mouse2 };
                case "Jump": return new[] { KeyCode.Space };
            }
            throw new ArgumentException("Input Button " + buttonName + " is not setup.");
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Percent = 37, Ampersand = 38, Quote = 39,
        LeftParen = 40, RightParen = 41, Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127,
        Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263,
        Keypad8 = 264, Keypad9 = 265, KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269,
        KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
        F13 = 294, F14 = 295, F15 = 296,
        Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329
    }
}
