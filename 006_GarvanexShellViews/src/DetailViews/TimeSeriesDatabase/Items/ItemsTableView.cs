/*
 * Read-only, single-select grid with its header hidden, listing a schema's DbFieldViewModel rows
 * by display name, column alias, data type and table.
 */
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
    /// <summary>
    /// The fields of a time-series database's schema (<see cref="DbSchemaViewModel"/>), one row
    /// each: name, column, data type and table.
    /// </summary>
    public class ItemsTableView : TableView
    {
        public ItemsTableView()
        {
            _header.Visible = false;
            GridViewBinder.AddColumn(c => c.NewColumn<DbFieldViewModel, string>(Resources.ItemsTableView_DisplayName, 150, x => x.DisplayName));
            GridViewBinder.AddColumn(c => c.NewColumn<DbFieldViewModel, string>(Resources.ItemsTableView_ColumnAlias, 120, x => x.ColumnAlias));
            GridViewBinder.AddColumn(c => c.NewColumn<DbFieldViewModel, VMSTimeSeriesDatabases.Serialization.DataType>(Resources.ItemsTableView_DataType, 90, x => x.DataType));
            // The table value is not shown raw; it is passed through
            // TimerSeriesDatabaseHelpers.TableUidFormatter.
            GridViewBinder.AddColumn(c => c.NewColumn<DbFieldViewModel, string>(Resources.ItemsTableView_TableName, 100, x => x.TableName).FormatWith(TimerSeriesDatabaseHelpers.TableUidFormatter));
            _gridView.SingleSelect().Readonly();
        }
    }
}
