using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace WpfApplication1.Helper
{
    /// <summary>
    /// Readings of this machine for the information screen.
    /// </summary>
    public static class WindowsVersion
    {
        const long GB = 1024 * 1024 * 1024;

        public static string GetOSName()
        {
            return Wmi("Win32_OperatingSystem", "Caption");
        }

        public static string GetOSVersion()
        {
            return Wmi("Win32_OperatingSystem", "Version");
        }

        public static string GetOSPlateForm()
        {
            return Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
        }

        public static string GetSystemName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// The first IPv4 address of an interface that is up and not loopback, or "" when there is none.
        /// </summary>
        public static string GetIpAddress()
        {
            return UpInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? "";
        }

        /// <summary>
        /// The MAC address of the first interface that is up and not loopback, or "" when there is none.
        /// </summary>
        public static string GetMac()
        {
            return UpInterfaces().Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault() ?? "";
        }

        public static string GetProcessorName()
        {
            return Wmi("Win32_Processor", "Name");
        }

        public static ulong GetRamInMBytes()
        {
            return Convert.ToUInt64(Wmi("Win32_ComputerSystem", "TotalPhysicalMemory")) / (1024 * 1024);
        }

        /// <summary>
        /// The system drive's total size in whole GB.
        /// </summary>
        public static long GetHardSize()
        {
            return SystemDrive().TotalSize / GB;
        }

        /// <summary>
        /// The system drive's free size in whole GB.
        /// </summary>
        public static long GetHardFreeSize()
        {
            return SystemDrive().TotalFreeSpace / GB;
        }

        static DriveInfo SystemDrive()
        {
            return new DriveInfo(Path.GetPathRoot(Environment.SystemDirectory));
        }

        static IEnumerable<NetworkInterface> UpInterfaces()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Where(n =>
                n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }

        /// <summary>
        /// The property of the first instance of a WMI class, or "" when there is none.
        /// </summary>
        static string Wmi(string className, string property)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + className))
            {
                foreach (ManagementBaseObject item in searcher.Get())
                {
                    return Convert.ToString(item[property]);
                }
            }
            return "";
        }
    }
}
