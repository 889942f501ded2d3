using System;

namespace CentralServer
{
    /// <summary>
    /// An overlay drawn over a channel's video (a motion detection or recording preview frame, a
    /// counter), stored with the channel and read with it. Its place and size are fractions of the
    /// video's width and height.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ChannelItem)]
    public class ChannelItem : CSObject, IResourceOwned
    {
        /// <summary>
        /// The channel the overlay is drawn on.
        /// </summary>
        public int ResourceId { get; set; }

        /// <summary>
        /// The resource whose state the overlay shows.
        /// </summary>
        public int LinkedResourceId { get; set; }

        /// <summary>
        /// The kind of overlay, as the video overlay's item type numbers it.
        /// </summary>
        public int ItemType { get; set; }

        public string Title { get; set; }

        public float X { get; set; }

        public float Y { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }
    }
}
