// Stand-in for UnityEngine.Time: frame time kept by the frame loop.
using System.Diagnostics;

namespace UnityEngine
{
    public class Time
    {
        static readonly Stopwatch s_clock = Stopwatch.StartNew();
        internal static float s_time, s_unscaledTime, s_deltaTime, s_unscaledDeltaTime, s_fixedTime;
        internal static int s_frameCount;
        internal static bool s_inFixedStep;
        static float s_timeScale = 1f;
        static float s_fixedDeltaTime = 0.02f;

        public static float time { get { return s_inFixedStep ? s_fixedTime : s_time; } }
        public static float deltaTime { get { return s_inFixedStep ? s_fixedDeltaTime : s_deltaTime; } }
        public static float unscaledTime { get { return s_unscaledTime; } }
        public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }
        public static float realtimeSinceStartup { get { return (float)s_clock.Elapsed.TotalSeconds; } }
        public static float fixedDeltaTime { get { return s_fixedDeltaTime; } set { s_fixedDeltaTime = value > 0.0001f ? value : 0.0001f; } }
        public static float maximumDeltaTime { get; set; } = 1f / 3f;
        public static float timeScale { get { return s_timeScale; } set { s_timeScale = value < 0f ? 0f : value; } }
        public static int frameCount { get { return s_frameCount; } }

        internal static void BeginFrame(float realDelta)
        {
            s_frameCount++;
            float d = realDelta < 0f ? 0f : (realDelta > maximumDeltaTime ? maximumDeltaTime : realDelta);
            s_unscaledDeltaTime = d;
            s_unscaledTime += d;
            s_deltaTime = d * s_timeScale;
            s_time += s_deltaTime;
        }

        internal static void Reset()
        {
            s_time = s_unscaledTime = s_deltaTime = s_unscaledDeltaTime = s_fixedTime = 0f;
            s_frameCount = 0;
            s_inFixedStep = false;
            s_timeScale = 1f;
            s_fixedDeltaTime = 0.02f;
        }
    }
}
