namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
    /// <summary>
    /// A row of an <see cref="ItemsTreeListView"/>: the text it shows (HTML) and its icon.
    /// </summary>
    public class Item
    {
        public string HtmlDisplayName { get; set; }

        public ImageType ImageType { get; set; }
    }
}
