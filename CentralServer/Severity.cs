namespace CentralServer
{
    /// <summary>
    /// How serious a bookmark is; the bookmark policy gives each its colour. A create-bookmark
    /// action must name one of the levels, so the enum holds three (no code names them).
    /// </summary>
    public enum Severity
    {
        Low = 0,
        Medium = 1,
        High = 2,
    }
}
