using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// The view model of a table of items of type T (a TableView shows it): the rows, the
    /// focused row and the selection.
    /// </summary>
    public class BaseGridViewModel<T> : ViewModel, IBaseGridViewModel where T : class
    {
        private T _current;
        private IList _selectedItems = new List<T>();

        /// <summary>
        /// Shows the given list itself, or a new empty one when none is given.
        /// </summary>
        public BaseGridViewModel(BindingList<T> items)
        {
            Items = items ?? new BindingList<T>();
            Items.ListChanged += Items_ListChanged;
        }

        public BindingList<T> Items { get; }

        public IBindingList ItemsSource => Items;

        /// <summary>
        /// The focused row; null when the table is empty.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public T Current
        {
            get { return _current; }
            set
            {
                if (ReferenceEquals(_current, value))
                {
                    return;
                }

                _current = value;
                OnPropertyChanged(nameof(Current));
                CurrentChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        object IBaseGridViewModel.Current
        {
            get { return Current; }
            set { Current = value as T; }
        }

        public event EventHandler CurrentChanged;

        public event EventHandler SelectedItemsChanged;

        public event EventHandler Refreshed;

        public event EventHandler<SearchableEventArgs> Searching;

        public event EventHandler<ListItemUpdatedEventArgs> ListItemUpdated;

        public bool GetIsItemVisible(int index)
        {
            return true;
        }

        public IList GetSelectedItems()
        {
            return _selectedItems;
        }

        public void SetSelectedItems(IList items)
        {
            _selectedItems = items ?? new List<T>();
            SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The rows' values changed in place: the view draws every row again.
        /// </summary>
        public void RefreshProperties()
        {
            ListItemUpdated?.Invoke(this, new ListItemUpdatedEventArgs(-1));
        }

        /// <summary>
        /// When the focused row leaves the list (or the list is refilled), the first row becomes
        /// current; with no rows, none.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_current != null && Items.Contains(_current))
            {
                return;
            }

            Current = Items.Count > 0 ? Items[0] : null;
        }
    }
}
