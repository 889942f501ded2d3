namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// A row of a list that a search filters: whether the search shows it.
    /// </summary>
    public interface ITableItem
    {
        bool IsVisible { get; set; }
    }

    /// <summary>
    /// The base of such rows; a row is shown until a search hides it.
    /// </summary>
    public abstract class TableItem : ITableItem
    {
        public bool IsVisible { get; set; } = true;
    }
}
