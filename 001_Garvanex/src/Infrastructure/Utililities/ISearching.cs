using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A list that asks its view, while it filters, how to read the rows' shown texts.
    /// </summary>
    public interface ISearching
    {
        event EventHandler<SearchableEventArgs> Searching;
    }
}
