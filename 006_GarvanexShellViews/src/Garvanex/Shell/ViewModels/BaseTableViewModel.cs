using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.ViewModels
{
    /// <summary>
    /// What every table's view model offers its view: whether it is enabled, what it is opened on,
    /// and its actions.
    /// </summary>
    public abstract class BaseTableViewModel : CommandViewModel
    {
        private bool _isEnabled = true;

        /// <summary>
        /// How the rows are asked for.
        /// </summary>
        public class GetDataOptions
        {
        }

        /// <summary>
        /// A table whose feature the licence lacks stays disabled and shows no rows.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetField2(ref _isEnabled, value); }
        }

        /// <summary>
        /// What the licence withholds from the table, shown in its banner while it is disabled
        /// (set where the main window shows a view whose feature the licence lacks).
        /// </summary>
        public LimitiationViewModel Limitation { get; set; }

        public TableViewContext Context { get; set; } = new TableViewContext();

        public List<UserAction> Actions { get; } = new List<UserAction>();

        /// <summary>
        /// The actions whose restrictions grant access, in the order they were added.
        /// </summary>
        public IEnumerable<UserAction> AllowedActions => Actions.Where(x => x.IsAllowed);
    }

    /// <summary>
    /// A filter a table offers: which rows it shows, and its text with the number of those rows.
    /// </summary>
    public class TableFilter<TTableItem>
    {
        public Func<TTableItem, bool> GetIsVisible { get; set; }

        public Func<int, string> ComposeText { get; set; }
    }

    /// <summary>
    /// A table's rows: read from the server on refresh, filtered by the active filter, with the
    /// current and selected rows kept in step with the grid.
    /// </summary>
    public abstract class BaseTableViewModel<TTableItem> : BaseTableViewModel, IBaseGridViewModel where TTableItem : class
    {
        private TTableItem _current;
        private IList _selectedItems = new List<TTableItem>();
        private TableFilter<TTableItem> _activeFilter;

        protected BaseTableViewModel(bool useSavedSortTypeById = false, bool mergeGroups = false)
        {
            UseSavedSortTypeById = useSavedSortTypeById;
            MergeGroups = mergeGroups;
        }

        /// <summary>
        /// The sorting the user chose is kept per table id.
        /// </summary>
        public bool UseSavedSortTypeById { get; }

        /// <summary>
        /// Groups and their members are listed in one table.
        /// </summary>
        public bool MergeGroups { get; }

        public BindingList<TTableItem> Items { get; } = new BindingList<TTableItem>();

        public IBindingList ItemsSource => Items;

        public List<TableFilter<TTableItem>> Filters { get; } = new List<TableFilter<TTableItem>>();

        /// <summary>
        /// The filter whose rows are shown; null shows every row.
        /// </summary>
        public TableFilter<TTableItem> ActiveFilter
        {
            get { return _activeFilter; }
            set
            {
                _activeFilter = value;
                Refreshed?.Invoke(this, EventArgs.Empty);
            }
        }

        public TTableItem Current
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
            set { Current = value as TTableItem; }
        }

        public event EventHandler CurrentChanged;

        public event EventHandler SelectedItemsChanged;

        public event EventHandler Refreshed;

        public event EventHandler<SearchableEventArgs> Searching;

        public event EventHandler<ListItemUpdatedEventArgs> ListItemUpdated;

        /// <summary>
        /// The selected rows, or the current row when none is selected.
        /// </summary>
        public IReadOnlyList<TTableItem> SelectedItems
        {
            get
            {
                var selected = _selectedItems.OfType<TTableItem>().ToList();
                if (selected.Count == 0 && Current != null)
                {
                    selected.Add(Current);
                }

                return selected;
            }
        }

        public bool GetIsItemVisible(int index)
        {
            return ActiveFilter?.GetIsVisible?.Invoke(Items[index]) ?? true;
        }

        public IList GetSelectedItems()
        {
            return _selectedItems;
        }

        public void SetSelectedItems(IList items)
        {
            _selectedItems = items ?? new List<TTableItem>();
            SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
            UpdateState();
        }

        /// <summary>
        /// The text of a filter with the number of rows it shows.
        /// </summary>
        public string GetFilterText(TableFilter<TTableItem> filter)
        {
            return filter.ComposeText(Items.Count(filter.GetIsVisible));
        }

        /// <summary>
        /// Reads the rows again; a disabled table shows none. The current row stays current when it
        /// is still there (compared by GetItemKey).
        /// </summary>
        public async Task RefreshAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = IsEnabled ? await GetResourceData(new GetDataOptions(), cancellationToken) : new GetDataResponse(new List<TTableItem>());
            if (response == null)
            {
                return;
            }

            var currentKey = Current == null ? null : GetItemKey(Current);
            Items.RaiseListChangedEvents = false;
            Items.Clear();
            foreach (var item in response.Items)
            {
                Items.Add(item);
            }

            Items.RaiseListChangedEvents = true;
            Items.ResetBindings();
            _selectedItems = new List<TTableItem>();
            Current = currentKey == null ? null : Items.FirstOrDefault(x => Equals(GetItemKey(x), currentKey));
            Refreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// What identifies a row across refreshes.
        /// </summary>
        protected virtual object GetItemKey(TTableItem item)
        {
            return item;
        }

        protected abstract Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken);

        /// <summary>
        /// Reads the objects of the given types from the server into the session's cache and
        /// returns a copy of them.
        /// </summary>
        protected async Task<EntitySet> GetServerDataAsync(IEnumerable<CSObjectTypes> objectTypes, CancellationToken cancellationToken, DatabaseType databaseType = DatabaseType.Configuration)
        {
            var types = objectTypes.ToList();
            var reader = Globals.CurrentSession.DataReader;
            await reader.RefreshAsync(types, databaseType);
            cancellationToken.ThrowIfCancellationRequested();
            return reader.CopyCache(types, databaseType);
        }

        /// <summary>
        /// Whether a create action may go on; a table checks its licence here.
        /// </summary>
        protected virtual bool OnExecuteCreateCsObjectCommand(CsObjectCreationParameters creationParameters)
        {
            return true;
        }

        /// <summary>
        /// The rows a table read.
        /// </summary>
        protected class GetDataResponse
        {
            public GetDataResponse(IList<TTableItem> items)
            {
                Items = items;
            }

            public IList<TTableItem> Items { get; }
        }
    }
}
