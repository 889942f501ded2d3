using System.Collections.ObjectModel;
using System.Windows;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>
    /// The shapes drawn over a channel's video (zones, lines, counters) and the frame they lie in.
    /// Shapes keep their points in the frame's units; an item added to the scene gets the scene as
    /// its SceneData and loses it when removed.
    /// </summary>
    public class VideoOverlayScene
    {
        public VideoOverlayScene()
        {
            Items = new ItemCollection(this);
        }

        /// <summary>
        /// The video frame in scene units; the shapes' relative points are fractions of its size.
        /// </summary>
        public Rect Bounds { get; set; }

        public Collection<VideoOverlayItem> Items { get; }

        private class ItemCollection : Collection<VideoOverlayItem>
        {
            private readonly VideoOverlayScene _owner;

            public ItemCollection(VideoOverlayScene owner)
            {
                _owner = owner;
            }

            protected override void InsertItem(int index, VideoOverlayItem item)
            {
                base.InsertItem(index, item);
                item.SceneData = _owner;
            }

            protected override void SetItem(int index, VideoOverlayItem item)
            {
                this[index].SceneData = null;
                base.SetItem(index, item);
                item.SceneData = _owner;
            }

            protected override void RemoveItem(int index)
            {
                this[index].SceneData = null;
                base.RemoveItem(index);
            }

            protected override void ClearItems()
            {
                foreach (var item in this)
                {
                    item.SceneData = null;
                }

                base.ClearItems();
            }
        }
    }
}
