// Stand-in for the Unity player (host): the program's start. It does the host's part and no more.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>The start scene's object and the components it carries, by type name.</summary>
        static readonly string[] StartComponents = { "LuaFramework.Main", "clientMinaApp" };
        const float FrameSeconds = 1f / 30f;

        /// <summary>
        /// --seconds N: run frames until Application.Quit or N seconds of real time (0: one frame).
        /// --input FILE: replay recorded input events. Returns 0.
        /// </summary>
        public static int Main(string[] args)
        {
            float seconds = float.PositiveInfinity;
            string inputFile = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--seconds" && i + 1 < args.Length) seconds = float.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
                else if (args[i] == "--input" && i + 1 < args.Length) inputFile = args[++i];
            }
            Reset();
            if (inputFile != null) Input.LoadReplay(inputFile);
            BuildStartScene();
            if (seconds <= 0f) RunFrame(FrameSeconds);
            else
            {
                Stopwatch clock = Stopwatch.StartNew();
                double last = 0;
                while (!FrameLoop.QuitRequested && clock.Elapsed.TotalSeconds < seconds)
                {
                    double now = clock.Elapsed.TotalSeconds;
                    RunFrame((float)(now - last));
                    last = now;
                    int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
                    double rest = 1.0 / rate - (clock.Elapsed.TotalSeconds - now);
                    if (rest > 0) Thread.Sleep(TimeSpan.FromSeconds(rest));
                }
            }
            FrameLoop.Quit();
            return 0;
        }

        /// <summary>The start scene: "GameManager" with the start components that are compiled in.</summary>
        static void BuildStartScene()
        {
            GameObject go = new GameObject("GameManager");
            Assembly asm = typeof(Player).Assembly;
            foreach (string name in StartComponents)
            {
                Type t = asm.GetType(name);
                if (t != null) go.AddComponent(t);
            }
        }

        static void RunFrame(float delta)
        {
            try { FrameLoop.RunFrame(delta); }
            catch (Exception e) { Debug.LogException(e); }
        }

        /// <summary>Host hook for tests: runs frames of 1/30 s of game time each (no sleeping), stopping early on Application.Quit.</summary>
        public static void RunFrames(int frames)
        {
            for (int i = 0; i < frames && !FrameLoop.QuitRequested; i++) RunFrame(FrameSeconds);
        }

        /// <summary>Host hook for tests: runs frames (sleeping a little between them, for work on other threads)
        /// until the condition holds or the real-time timeout passes; returns the condition.</summary>
        public static bool RunUntil(Func<bool> condition, float timeoutSeconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > timeoutSeconds || FrameLoop.QuitRequested) return condition();
                RunFrame(FrameSeconds);
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>Host hook for tests: destroys every object (OnDisable/OnDestroy run), empties the loop's queues,
        /// unloads asset bundles,
        /// and resets logging, time, input and the scene state.</summary>
        public static void Reset()
        {
            FrameLoop.Clear();
            AssetBundle.UnloadAllAssetBundles(true);
            Debug.unityLogger.logEnabled = true;
            Debug.unityLogger.filterLogType = LogType.Log;
            Application.targetFrameRate = -1;
            Time.Reset();
            Input.Reset();
            SceneManagement.SceneManager.Reset();
        }
    }
}
