using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// The view model of a dialog in which the user picks an item from a table (a
    /// GridSelectorViewBase): the items, the current item that OK returns, and the actions,
    /// edit and delete commands a derived model offers on them.
    /// </summary>
    public class GridSelectorViewModelBase<TItem> : DialogViewModel, IBaseGridViewModel where TItem : class
    {
        private TItem _current;
        private IList _selectedItems = new List<TItem>();

        public GridSelectorViewModelBase()
            : this(new BindingList<TItem>())
        {
        }

        /// <summary>
        /// Shows the given list itself, so that what the dialog adds or removes is in the
        /// caller's list.
        /// </summary>
        public GridSelectorViewModelBase(BindingList<TItem> items)
        {
            Items = items;
            Items.ListChanged += Items_ListChanged;
        }

        public BindingList<TItem> Items { get; }

        public IBindingList ItemsSource => Items;

        /// <summary>
        /// The actions offered over the table, such as creating an item.
        /// </summary>
        public List<UserAction> Actions { get; } = new List<UserAction>();

        public ICommand EditCommand { get; set; }

        public ICommand DeleteCommand { get; set; }

        [NotifyPropertyChanged(false)]
        public TItem Current
        {
            get { return _current; }
            set
            {
                if (ReferenceEquals(_current, value))
                {
                    return;
                }

                _current = value;
                CurrentChanged?.Invoke(this, EventArgs.Empty);
                UpdateState();
            }
        }

        object IBaseGridViewModel.Current
        {
            get { return Current; }
            set { Current = value as TItem; }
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
            _selectedItems = items ?? new List<TItem>();
            SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// When the current item leaves the list, the item that took its place (or the last one)
        /// becomes current; with no such item, none.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_current == null || Items.Contains(_current))
            {
                return;
            }
            Current = e.ListChangedType == ListChangedType.ItemDeleted && Items.Count > 0
                ? Items[Math.Min(e.NewIndex, Items.Count - 1)]
                : null;
        }
    }
}
