using System;

namespace CentralServer
{
    /// <summary>
    /// One slot of a recording schedule: from its time on, the recording profile is active.
    /// </summary>
    [Serializable]
    public class RecordingScheduleItem
    {
        /// <summary>
        /// The slot's id; 0 for a slot not stored yet.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Server time in seconds: below 604800 the seconds since the start of the week; from
        /// there on a slot of every day, the day number times 86400 plus the time of day.
        /// </summary>
        public int Time { get; set; }

        /// <summary>
        /// The recording profile active from this slot on; 0: none.
        /// </summary>
        public int RecordingProfileResourceId { get; set; }

        public RecordingScheduleItem Clone()
        {
            return (RecordingScheduleItem)MemberwiseClone();
        }
    }
}
