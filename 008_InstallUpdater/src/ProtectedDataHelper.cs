using System;
using System.Security.Cryptography;
using System.Text;

namespace Install.Updater;

/// <summary>
/// Protects a job for this machine (DPAPI, machine scope): the boot task runs it as another user.
/// </summary>
internal static class ProtectedDataHelper
{
    public static string Protect(string text)
    {
        var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.LocalMachine);
        return Convert.ToBase64String(data);
    }

    public static string Unprotect(string text)
    {
        var data = ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.LocalMachine);
        return Encoding.UTF8.GetString(data);
    }
}
