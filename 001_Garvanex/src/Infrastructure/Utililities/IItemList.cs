namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A list view model's rows, as its view's data source.
    /// </summary>
    public interface IItemList
    {
        System.Collections.IList Items { get; }
    }
}
