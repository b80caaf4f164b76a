/*
 * Gathers facts about the running device and app. The screen notch, app version, app build and OBB
 * path come from functions in the native scxcore library, called through P/Invoke with the cdecl
 * convention. The UDID, RAM, model and operating system come from Unity's SystemInfo, and the IP
 * address comes from the .NET network interface list. No method caches anything, so each call
 * reads its value again.
 */
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using UnityEngine;

namespace Torrenex
{
    public class Device
    {
        /// <summary>
        /// All six imports below bind to this name. The runtime resolves it to the platform's
        /// native library file, so changing it affects every one of them.
        /// </summary>
        private const string TORRENEXCoreDLL = "scxcore";

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CDeviceHasNotchInScreen", CallingConvention = CallingConvention.Cdecl)]
        static private extern bool CDeviceHasNotchInScreen();

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CDeviceGetNotchWidth", CallingConvention = CallingConvention.Cdecl)]
        static private extern int CDeviceGetNotchWidth();

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CDeviceGetNotchHeight", CallingConvention = CallingConvention.Cdecl)]
        static private extern int CDeviceGetNotchHeight();

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CDeviceGetAppVersion", CallingConvention = CallingConvention.Cdecl)]
        static private extern string CDeviceGetAppVersion();

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CDeviceGetAppBuild", CallingConvention = CallingConvention.Cdecl)]
        static private extern string CDeviceGetAppBuild();

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CDeviceGetObbPath", CallingConvention = CallingConvention.Cdecl)]
        static private extern string CDeviceGetObbPath();
        
        public Device()
        {
        }

        /// <summary>
        /// 获取设备类型
        /// </summary>
        public DeviceType GetDeviceType()
        {
            string device = GetDeviceModel();

            return DeviceType.Android;
        }

        public string GetIP()
        {
            // Stays empty when no interface reports an IPv4 unicast address.
            string ip = string.Empty;
            NetworkInterface[] netInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface netInterface in netInterfaces)
            {
                // Supports(IPv4) only selects interfaces. The AddressFamily test below is what
                // skips the IPv6 addresses on dual-stack interfaces.
                if (netInterface.Supports(NetworkInterfaceComponent.IPv4))
                {
                    UnicastIPAddressInformationCollection addrInfoCollection = netInterface.GetIPProperties().UnicastAddresses;
                    if (addrInfoCollection.Count > 0)
                    {
                        foreach (UnicastIPAddressInformation uipi in addrInfoCollection)
                        {
                            if (uipi.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                ip = uipi.Address.ToString();
                            }
                        }
                    }
                }
            }
            return ip;
        }

        public bool HasNotchInScreen()
        {
            return CDeviceHasNotchInScreen();
        }

        public int GetNotchWidth()
        {
            return CDeviceGetNotchWidth();
        }

        public int GetNotchHeight()
        {
            return CDeviceGetNotchHeight();
        }

        /// <summary>
        /// 获取设备UDID
        /// </summary>
        public string GetUdid()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
        
        /// <summary>
        /// 内存容量 M为单位 
        /// </summary>
        public int GetDeviceRam()
        {
            return SystemInfo.systemMemorySize;
        }

        /// <summary>
        /// 获取设备型号
        /// </summary>
        public string GetDeviceModel()
        {
            return SystemInfo.deviceModel;
        }

        public string GetDeviceSystem()
        {
            return SystemInfo.operatingSystem;
        }

        public string GetAppVersion()
        {
            return CDeviceGetAppVersion();
        }

        public string GetAppBuild()
        {
            return CDeviceGetAppBuild();
        }

        public string GetObbPath()
        {
            return CDeviceGetObbPath();
        }
    }
}
