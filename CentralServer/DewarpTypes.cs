namespace CentralServer
{
    /// <summary>
    /// How the picture of a channel's wide-angle lens is flattened.
    /// </summary>
    public enum DewarpTypes
    {
        Disabled = 0,
        /// <summary>
        /// A panomorph lens, with its lens type and mount.
        /// </summary>
        Panamorph = 1,
        FishEye = 2,
        /// <summary>
        /// A fisheye lens, by the second dewarping method.
        /// </summary>
        FishEye2 = 3,
    }

    /// <summary>
    /// Where a panomorph camera is mounted, which sets the view the dewarping starts from.
    /// </summary>
    public enum MountTypes
    {
        Ceiling = 0,
        Wall = 1,
        Ground = 2,
    }
}
