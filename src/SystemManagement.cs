/*
 * Collects four hardware identifiers (BIOS serial, CPU serial, hard disk serial and MAC address)
 * into public fields as soon as an instance is constructed.
 */
using System.Net.NetworkInformation;
using System.Management;

namespace orange;

partial class SystemManagement
{
    public string biosId;
    public string cpuId;
    public string hardDiskId;
    public string macAddr;

    public SystemManagement()
    {
        GetMachineId();
    }

    public void GetMachineId()
    {
        // 为什么取这四个而不是全取：获取更快，通过io交互，不联网。
        biosId = GetBIOSSerialNumber();
        cpuId = GetCPUSerialNumber();
        hardDiskId = GetHardDiskSerialNumber();
        macAddr = GetNetCardMACAddress();
    }
}
