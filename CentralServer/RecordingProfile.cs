using System;

namespace CentralServer
{
    /// <summary>
    /// A recording profile: what a channel records and how.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.RecordingProfile)]
    public class RecordingProfile : Resource
    {
        /// <summary>
        /// The streams a profile records, all the time or on an alert.
        /// </summary>
        [Flags]
        public enum Streams
        {
            None = 0,
            Video = 1,
            Audio = 2,
            Motion = 4,
            Events = 8,
            Vca = 16
        }

        /// <summary>
        /// The streams recorded all the time.
        /// </summary>
        public Streams ContinuousStreams { get; set; }

        /// <summary>
        /// The streams recorded while an alert lasts.
        /// </summary>
        public Streams AlertStreams { get; set; }

        /// <summary>
        /// The frame rate continuous video is recorded at most at; 0: no limit.
        /// </summary>
        public double ContinuousFrameRateLimit { get; set; }

        /// <summary>
        /// The frame rate alert video is recorded at most at; 0: no limit.
        /// </summary>
        public double AlertFrameRateLimit { get; set; }

        /// <summary>
        /// The seconds recorded after an alert ends.
        /// </summary>
        public int PostRecordingInterval { get; set; }

        /// <summary>
        /// Whether detected motion raises an alert.
        /// </summary>
        public bool MotionTriggersAlert { get; set; }
    }
}
