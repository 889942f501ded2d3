using System;
using System.Collections;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views.Grids;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// Keeps a grid view and its list view model (DataSource) in step. With an ICurrent or an
    /// IBaseGridViewModel the focused row and the current item follow each other; with an
    /// IBaseGridViewModel the view model also gets the selected rows, hides rows
    /// (GetIsItemVisible, by their index in the grid's data source, which is the view model's
    /// ItemsSource) and has the rows read again when it refreshes or updates an item.
    /// </summary>
    public class GridViewHandler
    {
        private object _dataSource;
        private bool _syncing;

        public GridViewHandler(GridView gridView)
        {
            GridView = gridView;
            gridView.FocusedRowChanged += GridView_FocusedRowChanged;
            gridView.SelectionChanged += GridView_SelectionChanged;
            gridView.CustomRowFilter += GridView_CustomRowFilter;
        }

        public GridView GridView { get; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (ReferenceEquals(_dataSource, value))
                {
                    return;
                }
                Unsubscribe();
                _dataSource = value;
                Subscribe();
                GridView.RefreshData();
                SetFocusedItem(GetCurrent());
            }
        }

        /// <summary>
        /// The record of the focused data row, or null.
        /// </summary>
        public object GetFocusedItem()
        {
            return GridView.GetRow(GridView.FocusedRowHandle);
        }

        /// <summary>
        /// Focuses the row of the item (opening its group) and scrolls to it; an item without a
        /// row leaves the focus as it is.
        /// </summary>
        public void SetFocusedItem(object item)
        {
            if (item == null)
            {
                return;
            }
            for (int handle = 0; handle < GridView.DataRowCount; handle++)
            {
                if (Equals(GridView.GetRow(handle), item))
                {
                    _syncing = true;
                    try
                    {
                        GridView.FocusedRowHandle = handle;
                        GridView.MakeRowVisible(handle);
                    }
                    finally
                    {
                        _syncing = false;
                    }
                    return;
                }
            }
        }

        private object GetCurrent()
        {
            return (_dataSource as ICurrent)?.Current ?? (_dataSource as IBaseGridViewModel)?.Current;
        }

        private void SetCurrent(object item)
        {
            if (_dataSource is ICurrent current)
            {
                current.Current = item;
            }
            else if (_dataSource is IBaseGridViewModel model)
            {
                model.Current = item;
            }
        }

        private void Subscribe()
        {
            if (_dataSource is ICurrent current)
            {
                current.CurrentChanged += DataSource_CurrentChanged;
            }
            if (_dataSource is IBaseGridViewModel model)
            {
                if (!(_dataSource is ICurrent))
                {
                    model.CurrentChanged += DataSource_CurrentChanged;
                }
                model.Refreshed += DataSource_Refreshed;
                model.ListItemUpdated += DataSource_ListItemUpdated;
            }
        }

        private void Unsubscribe()
        {
            if (_dataSource is ICurrent current)
            {
                current.CurrentChanged -= DataSource_CurrentChanged;
            }
            if (_dataSource is IBaseGridViewModel model)
            {
                model.CurrentChanged -= DataSource_CurrentChanged;
                model.Refreshed -= DataSource_Refreshed;
                model.ListItemUpdated -= DataSource_ListItemUpdated;
            }
        }

        private void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (_syncing || _dataSource == null || e.FocusedRowHandle < 0)
            {
                return;
            }
            _syncing = true;
            try
            {
                SetCurrent(GridView.GetRow(e.FocusedRowHandle));
            }
            finally
            {
                _syncing = false;
            }
        }

        private void GridView_SelectionChanged(object sender, EventArgs e)
        {
            if (_dataSource is IBaseGridViewModel model)
            {
                var records = GridView.GetSelectedRows().Where(handle => handle >= 0).Select(GridView.GetRow).ToList();
                model.SetSelectedItems((IList)records);
            }
        }

        private void GridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (_dataSource is IBaseGridViewModel model && e.ListSourceRow < model.ItemsSource.Count)
            {
                // A row another handler hid stays hidden.
                e.Visible = (!e.Handled || e.Visible) && model.GetIsItemVisible(e.ListSourceRow);
                e.Handled = true;
            }
        }

        private void DataSource_CurrentChanged(object sender, EventArgs e)
        {
            if (!_syncing)
            {
                SetFocusedItem(GetCurrent());
            }
        }

        private void DataSource_Refreshed(object sender, EventArgs e)
        {
            GridView.RefreshData();
        }

        private void DataSource_ListItemUpdated(object sender, ListItemUpdatedEventArgs e)
        {
            GridView.RefreshData();
        }
    }
}
