// Stands in for the ActiveGuard service's serialization library (its alarm types and watchlists).
namespace ActiveGuard.Serialization
{
    /// <summary>
    /// The kind of alarm an ActiveGuard rule raises. The service names its kinds; none is known here.
    /// </summary>
    public enum AlarmType
    {
    }

    /// <summary>
    /// A watchlist of the ActiveGuard service.
    /// </summary>
    public class Watchlist
    {
        public string Name { get; set; }
    }
}
