namespace CentralServer
{
    /// <summary>
    /// Where a channel's motion is detected.
    /// </summary>
    public enum MotionDetectorModes
    {
        Disabled = 0,
        /// <summary>
        /// By the camera.
        /// </summary>
        Hardware = 1,
        /// <summary>
        /// By the server, favouring accuracy.
        /// </summary>
        SoftwareHA = 2,
        /// <summary>
        /// By the server, favouring speed.
        /// </summary>
        SoftwareHP = 3,
    }
}
