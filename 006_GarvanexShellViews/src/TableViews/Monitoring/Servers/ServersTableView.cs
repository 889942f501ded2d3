/*
 * Defines the servers monitoring grid's columns: icon, title, status and the time of the last
 * status report.
 */
using System;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    /// <summary>
    /// Renders the servers monitoring table: each server with its state and the time of its last
    /// status report.
    /// </summary>
    public class ServersTableView : TableView<ServersTableItem, ServersTableViewModel>
    {
        public ServersTableView()
        {
            // The icon column is fixed at 30 wide and excluded from search. The title column sorts
            // by display text. The status column shows the enum's display name, and the nullable
            // status time goes through the general date-time formatter.
            GridViewBinder
                .AddColumn(c => c.NewColumn<ServersTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                                 .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                 .AllowHtmlDraw(UiGlobals.ImageStore16?.ImageCollection)
                                 .SetFixedWidth()
                                 .Search(false))
                .AddColumn(c => c.NewColumn<ServersTableItem, string>(Resources.TitleColumn_Caption, 200, x => x.Title)
                                 .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<ServersTableItem, TableItemStatus>(Resources.TableColumn_Status, 100, x => x.Status)
                                 .FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewColumn<ServersTableItem, DateTime?>(Resources.ServersTableView_StatusTimeColumn_Caption, 150, x => x.StatusTime)
                                 .FormatWith(Globals.Formatters.GeneralDateTimeFormatter));
        }
    }
}
