namespace CentralServer
{
    /// <summary>
    /// What a video wall event watches: the whole wall, or the showing or hiding of an object on
    /// it.
    /// </summary>
    public enum VideoWallEventMode
    {
        /// <summary>Any change of the wall (or of the screen and viewport given).</summary>
        Entire,

        /// <summary>The object is put on the wall.</summary>
        ObjectShown,

        /// <summary>The object is taken off the wall.</summary>
        ObjectHidden,
    }
}
