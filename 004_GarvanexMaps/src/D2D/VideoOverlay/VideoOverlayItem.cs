namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>
    /// A shape drawn over the video, with its title beside it.
    /// </summary>
    public abstract class VideoOverlayItem
    {
        public string Title { get; set; }

        /// <summary>
        /// The scene the item was added to; null while it is in none.
        /// </summary>
        public VideoOverlayScene SceneData { get; internal set; }
    }
}
