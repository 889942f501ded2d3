// Stands in for the video renderer's overlay item kinds.
namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>
    /// The kinds of overlay drawn over a channel's video.
    /// </summary>
    public enum VideoOverlayItemType
    {
        /// <summary>
        /// A frame showing where motion is detected.
        /// </summary>
        MotionDetection,

        /// <summary>
        /// A frame showing whether the channel records.
        /// </summary>
        RecordingPreview,

        /// <summary>
        /// The tracks objects leave on the video.
        /// </summary>
        FootPrint,
    }
}
