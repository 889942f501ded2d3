namespace Garvanex.Infrastructure.Logging
{
    /// <summary>
    /// How important a log line is; the log window colours lines by it.
    /// </summary>
    public enum EventSeverity
    {
        Normal,
        Debug,
        Info,
        Warning,
        Critical,
    }
}
