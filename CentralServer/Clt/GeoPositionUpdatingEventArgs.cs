using System;

namespace Clt
{
    /// <summary>
    /// A GPS position a channel reported.
    /// </summary>
    public class GeoPositionUpdatingEventArgs : EventArgs
    {
        public GeoPositionUpdatingEventArgs(int channelId, GeoPositionData position)
        {
            ChannelId = channelId;
            Position = position;
        }

        public int ChannelId { get; }

        public GeoPositionData Position { get; }
    }

    /// <summary>
    /// A position in degrees; the flags say which parts were reported.
    /// </summary>
    public struct GeoPositionData
    {
        public GeoPositionFlags Flags { get; set; }

        public double Longtitude { get; set; }

        public double Latitude { get; set; }

        /// <summary>
        /// Degrees clockwise from north.
        /// </summary>
        public double Heading { get; set; }
    }

    [Flags]
    public enum GeoPositionFlags
    {
        None = 0,
        Location = 1,
        Heading = 2,
    }
}
