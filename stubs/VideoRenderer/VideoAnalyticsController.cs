// Stands in for the video renderer's scene controller, which holds the overlays drawn over the video.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>
    /// The overlays of a video scene and the kinds the user may add.
    /// </summary>
    public class VideoAnalyticsController
    {
        public BindingList<VideoOverlayShape> Items { get; } = new BindingList<VideoOverlayShape>();

        /// <summary>
        /// The kinds of overlay the user may add.
        /// </summary>
        public List<VideoOverlayItemType> NewItemTypes { get; } = new List<VideoOverlayItemType>();

        /// <summary>
        /// The kinds the renderer draws from the video's own data, with no shape in the scene.
        /// </summary>
        public IList<VideoOverlayItemType> VideoItemTypes { get; set; } = new List<VideoOverlayItemType>();

        /// <summary>
        /// Adds an overlay of the kind in the middle of the video, titled by its kind.
        /// </summary>
        public VideoOverlayShape AddItem(VideoOverlayItemType type)
        {
            var shape = new VideoOverlayShape { Type = type, Title = type.ToString(), Bounds = new RectangleF(0.25f, 0.25f, 0.5f, 0.5f) };
            Items.Add(shape);
            return shape;
        }

        /// <summary>
        /// The zones, lines and counters drawn over the video.
        /// </summary>
        public VideoOverlayScene Scene { get; } = new VideoOverlayScene();
    }

    /// <summary>
    /// One overlay: its kind, title and place as fractions of the video's size.
    /// </summary>
    public class VideoOverlayShape
    {
        public VideoOverlayItemType Type { get; set; }

        public string Title { get; set; }

        public RectangleF Bounds { get; set; }

        /// <summary>
        /// The object the overlay was made from, for its owner.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// The view model of the overlay's properties panel, given by the owner; null for none.
        /// </summary>
        public object Properties { get; set; }
    }
}
