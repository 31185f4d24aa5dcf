/*
 * The readers behind SystemManagement's four fields. The serial numbers come from WMI queries; a
 * query that fails (WMI is missing, or the platform does not implement it) gives "". The MAC
 * address is that of the first interface that is up and is not the loopback.
 */
using System.Net.NetworkInformation;
using System.Management;

namespace orange;

partial class SystemManagement
{
    public string GetBIOSSerialNumber()
    {
        return QueryWmi("Win32_BIOS", "SerialNumber");
    }

    public string GetCPUSerialNumber()
    {
        return QueryWmi("Win32_Processor", "ProcessorId");
    }

    public string GetHardDiskSerialNumber()
    {
        return QueryWmi("Win32_DiskDrive", "SerialNumber");
    }

    public string GetNetCardMACAddress()
    {
        var networkInterface = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
            n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        return networkInterface?.GetPhysicalAddress().ToString() ?? "";
    }

    private static string QueryWmi(string wmiClass, string property)
    {
        try
        {
            using var searcher = new ManagementObjectSearcher($"SELECT {property} FROM {wmiClass}");
            foreach (var item in searcher.Get())
            {
                return item[property]?.ToString().Trim() ?? "";
            }
        }
        catch (Exception)
        {
        }
        return "";
    }
}
