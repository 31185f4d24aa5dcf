/*
 * Machine identification for the sign-in: the machine ID is the four hardware identifiers of
 * SystemManagement joined together, and only its SHA-256 hash leaves the machine.
 */
using System.Security.Cryptography;
using System.Text;

namespace orange;

static class Signin
{
    /// <summary>
    /// 获取机器码；四项都读不到时为空
    /// </summary>
    public static string CheckMachineId()
    {
        var systemManagement = new SystemManagement();
        return systemManagement.biosId + systemManagement.cpuId + systemManagement.hardDiskId + systemManagement.macAddr;
    }

    /// <summary>
    /// 字符串的 SHA-256 十六进制值
    /// </summary>
    public static string GetSHA256(string text)
    {
        using var sha256 = SHA256.Create();
        var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(text));
        return BitConverter.ToString(hash).Replace("-", "").ToLower();
    }
}
