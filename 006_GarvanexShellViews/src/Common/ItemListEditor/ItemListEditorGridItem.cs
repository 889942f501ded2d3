namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    /// <summary>
    /// A row of an item list editor: whether the item is in the edited list (left side) or only
    /// offered (right side), and whether it may be chosen at all.
    /// </summary>
    public class ItemListEditorGridItem
    {
        public bool IsSelected { get; set; }

        public bool IsAvailable { get; set; } = true;
    }
}
