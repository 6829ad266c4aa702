// Stand-in for UnityEngine.SystemInfo: the device and operating system of the machine this runs on.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel => Environment.MachineName;

        public static string operatingSystem => $"{RuntimeInformation.OSDescription} {(Environment.Is64BitOperatingSystem ? "64bit" : "32bit")}";
    }
}
