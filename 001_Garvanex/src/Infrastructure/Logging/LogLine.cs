namespace Garvanex.Infrastructure.Logging
{
    /// <summary>
    /// One entry of a log: its text (may hold several lines) and its severity.
    /// </summary>
    public class LogLine
    {
        public string Text { get; set; }

        public EventSeverity Severity { get; set; }
    }
}
