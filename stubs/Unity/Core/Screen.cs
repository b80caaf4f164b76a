// Stand-in for UnityEngine.Screen, SleepTimeout and SystemInfo: a fixed 1920x1080 screen and the host's facts.
using System;

namespace UnityEngine
{
    public sealed class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public sealed class SystemInfo
    {
        /// <summary>A stable id for this machine and user (a hash of the machine and user names).</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] h = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                return Convert.ToHexString(h).ToLowerInvariant();
            }
        }

        public static string deviceModel { get { return "PC"; } }
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }

        /// <summary>Memory in MB.</summary>
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
    }
}
