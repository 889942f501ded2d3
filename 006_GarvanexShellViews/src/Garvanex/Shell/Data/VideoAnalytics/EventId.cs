using System.Collections.Generic;

namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// The kind of shape an analytics rule is set on.
    /// </summary>
    public enum ItemType
    {
        Line,
        Zone
    }

    /// <summary>
    /// The kind of shape an analytics event is raised for.
    /// </summary>
    public enum ZoneType
    {
        Line,
        Zone
    }

    /// <summary>
    /// An event the channel's video analytics raise for a shape (crossing a line, entering a
    /// zone and the like), which a rule picks.
    /// </summary>
    public class EventId
    {
        public EventId(int id, string title, ZoneType? zoneType)
        {
            Id = id;
            Title = title;
            ZoneType = zoneType;
        }

        public int Id { get; }

        public string Title { get; }

        /// <summary>
        /// The shape kind the event is raised for; null for events of the whole frame.
        /// </summary>
        public ZoneType? ZoneType { get; }

        /// <summary>
        /// The events the analytics offer. The client knows none of its own: whoever learns them
        /// from the analytics adds them here.
        /// </summary>
        public static List<EventId> Events { get; } = new List<EventId>();
    }
}
