namespace Garvanex.Controls.Editors
{
    /// <summary>
    /// How a line or an editor's parts are laid out.
    /// </summary>
    public enum Orientation
    {
        Horizontal,
        Vertical,

        /// <summary>
        /// Horizontal, under the name older designer files use.
        /// </summary>
        HorizontalOrientation = Horizontal,
    }
}
