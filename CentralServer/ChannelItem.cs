using System;

namespace CentralServer
{
    /// <summary>
    /// An overlay drawn over a channel's video (a motion detection or recording preview, a
    /// counter): a box that shows its linked resource's state, under a label when the label is on,
    /// stored with the channel and read with it. Its place and size are fractions of the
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

        /// <summary>
        /// Whether the overlay shows a label line above its value.
        /// </summary>
        public bool IsLabelSet { get; set; }

        /// <summary>
        /// The label line; empty, the linked resource's name is shown.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// The text's colour as ARGB; its alpha is the text's opacity.
        /// </summary>
        public int ForeColor { get; set; }

        public string FontName { get; set; }

        /// <summary>
        /// In points.
        /// </summary>
        public float FontSize { get; set; }
    }
}
