namespace CentralServer
{
    /// <summary>
    /// How serious a bookmark is; the bookmark policy gives each its colour. No code names the
    /// levels, so the enum holds none: the server's policy lists the levels it has.
    /// </summary>
    public enum Severity
    {
    }
}
