using System;
using UnityEngine;
using System.Net.Sockets;
using System.Net.NetworkInformation;
public class DeviceUtil
{
    public DeviceUtil()
    {
    }


    public static bool NetAvailable
    {
        get
        {
            return Application.internetReachability != NetworkReachability.NotReachable;
        }
    }

    public static   string GetSystemLanguage
    {
        get {

            return Application.systemLanguage.ToString();
        }
    }


    public static string UUID
    {
        get { return SystemInfo.deviceUniqueIdentifier; }
    }


    public static string DeviceModel
    {
        get { return SystemInfo.deviceModel; }
    }


    public static string SystemVersion
    {
        get { return SystemInfo.operatingSystem; }
    }

    public static string DeviceType
    {
        get {
            string type = "PC";
#if UNITY_IOS
            type = "iOS";
#elif UNITY_ANDROID
            type = "Android";
#endif
            return type;
        }
    }

    public static string IpAddress
    {
        get {
            string ipAddress = string.Empty;
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                if (adapter.Supports(NetworkInterfaceComponent.IPv4)
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    UnicastIPAddressInformationCollection uniCast = adapter.GetIPProperties().UnicastAddresses;
                    if (uniCast.Count > 0)
                    {
                        foreach (UnicastIPAddressInformation uni in uniCast)
                        {
                            if (string.IsNullOrEmpty(ipAddress) && uni.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                ipAddress = uni.Address.ToString();
                            }
                        }
                    }
                }
            }
            return ipAddress;
        }
    }

    public static bool IsWifi {
        get {
            return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
        }
    }
   

    public static string MacAddress
    {
        get
        {
            string macAddress = string.Empty;
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                Debug.Log("Name = " + adapter.Name);
                Debug.Log("Des = " + adapter.Description);
                Debug.Log("Type = " + adapter.NetworkInterfaceType.ToString());
                Debug.Log("Mac地址 = " + adapter.GetPhysicalAddress().ToString());
                Debug.Log("------------------------------------------------");
                string mac = adapter.GetPhysicalAddress().ToString();
                if (string.IsNullOrEmpty(macAddress) && !string.IsNullOrEmpty(mac)
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    macAddress = mac;
                }
            }
            return macAddress;
        }
    }



}
