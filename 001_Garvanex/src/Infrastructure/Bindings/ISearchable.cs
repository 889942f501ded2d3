namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A list that shows only the rows matching a search text.
    /// </summary>
    public interface ISearchable
    {
        void Search(string criteria);
    }
}
