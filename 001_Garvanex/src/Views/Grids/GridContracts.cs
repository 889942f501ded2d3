using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// The view model behind a grid or tree list: its rows, the focused row, the selection, the
    /// rows a filter hides, and the events the view follows.
    /// </summary>
    public interface IBaseGridViewModel
    {
        /// <summary>
        /// The rows; a row's index here is its node Id in a tree list.
        /// </summary>
        IBindingList ItemsSource { get; }

        object Current { get; set; }

        event EventHandler CurrentChanged;

        event EventHandler SelectedItemsChanged;

        /// <summary>
        /// The filter changed: the view applies GetIsItemVisible again.
        /// </summary>
        event EventHandler Refreshed;

        /// <summary>
        /// The view model asks the view how to read the rows' texts for a search.
        /// </summary>
        event EventHandler<SearchableEventArgs> Searching;

        event EventHandler<ListItemUpdatedEventArgs> ListItemUpdated;

        bool GetIsItemVisible(int index);

        IList GetSelectedItems();

        void SetSelectedItems(IList items);
    }

    /// <summary>
    /// A grid view model that keeps a check state per row, by row index.
    /// </summary>
    public interface ICheckStateHandler
    {
        CheckState GetCheckState(int index);

        void SetCheckState(int index, CheckState state);
    }

    /// <summary>
    /// A grid view model that tells its view which rows it deleted.
    /// </summary>
    public interface IDeleteItems
    {
        event EventHandler<DeleteEventArgs> Deleted;
    }

    /// <summary>
    /// A row's content changed; a negative index means every row.
    /// </summary>
    public class ListItemUpdatedEventArgs : EventArgs
    {
        public ListItemUpdatedEventArgs(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }
}
