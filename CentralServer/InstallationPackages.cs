namespace CentralServer
{
    /// <summary>
    /// The installation packages the server keeps for the system upgrade: each program for 32 and
    /// 64 bits.
    /// </summary>
    public enum InstallationPackages
    {
        Console32,
        Console64,
        Monitor32,
        Monitor64,
        Recording32,
        Recording64,
        HotFix32,
        HotFix64
    }
}
