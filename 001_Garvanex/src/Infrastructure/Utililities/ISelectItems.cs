using System;
using System.Collections;
using System.Collections.Generic;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A list view model's selected rows, which its view sets.
    /// </summary>
    public interface ISelectItems
    {
        IList GetSelectedItems();

        void SetSelectedItems(IList items);
    }

    /// <summary>
    /// A list view model's selected rows of type T, and the news that they changed.
    /// </summary>
    public interface ISelectItems<T>
    {
        IList<T> GetSelectedItems();

        void SetSelectedItems(IList<T> items);

        event EventHandler SelectedItemsChanged;
    }
}
