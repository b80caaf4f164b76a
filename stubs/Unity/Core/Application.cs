// Stand-in for UnityEngine.Application: paths under the working directory, platform facts, Quit.
using System;
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7,
        Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15,
        Greek = 16, Hebrew = 17, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23,
        Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30,
        SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37,
        Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42, Hungarian = 18
    }

    public class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static string s_persistent;

        public static event LogCallback logMessageReceived;

        internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = logMessageReceived;
            if (cb != null) cb(condition, stackTrace ?? Environment.StackTrace, type);
        }

        public static string dataPath { get { return Path.Combine(Directory.GetCurrentDirectory(), "Assets").Replace('\\', '/'); } }
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }

        /// <summary>PERSISTENT_DATA_PATH when set, else &lt;cwd&gt;/Persistent; created on first use.</summary>
        public static string persistentDataPath
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                // Unity picks this path per platform and product and reads no environment
                // variable.
                string path = !string.IsNullOrEmpty(env) ? Path.GetFullPath(env) : Path.Combine(Directory.GetCurrentDirectory(), "Persistent");
                path = path.Replace('\\', '/').TrimEnd('/');
                if (path != s_persistent) { Directory.CreateDirectory(path); s_persistent = path; }
                return path;
            }
        }

        /// <summary>
        /// Fixed here, whatever the host; Unity reports the actual editor and play state.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>From the current UI culture (English when it names no language).</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentUICulture;
                if (ci.TwoLetterISOLanguageName == "zh") return SystemLanguage.Chinese;
                SystemLanguage l;
                string n = ci.EnglishName.Split(' ')[0];
                return Enum.TryParse(n, out l) ? l : SystemLanguage.English;
            }
        }

        /// <summary>
        /// Always a local network here; Unity reports the device's actual connection.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        /// <summary>No browser here: the URL is logged.</summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

        /// <summary>Ends the player loop after the current frame.</summary>
        public static void Quit() { FrameLoop.QuitRequested = true; }
    }
}
