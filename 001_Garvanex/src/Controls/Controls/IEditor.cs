namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A panel that edits the selected item beside a larger view (a shape's properties beside the
    /// video).
    /// </summary>
    public interface IEditor
    {
        /// <summary>
        /// Takes the value the user is typing into the item before the owner reads it.
        /// </summary>
        void Accept();

        /// <summary>
        /// Shows the item's values again after the owner changed them.
        /// </summary>
        void Refresh();
    }
}
