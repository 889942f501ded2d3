using DevExpress.XtraGrid.Columns;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    /// <summary>
    /// The table of the bookmark policy's severities: each one's colour and name, one row picked
    /// at a time, in the order of the rows.
    /// </summary>
    public class SeverityTableView : TableView
    {
        public SeverityTableView()
        {
            GridViewBinder
                .AddColumn(c => c.NewColumn<SeverityTableItem, string>(GridColumnType.Image, null, 32, x => x.HtmlIcon)
                    .AllowHtmlDraw(UiGlobals.ImageStore16?.ImageCollection)
                    .SetFixedWidth())
                .AddColumn(c => c.NewColumn<SeverityTableItem, CentralServer.Severity>(Resources.TitleColumn_Caption, 200, x => x.Severity)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            _gridView.SingleSelect().Readonly();
            _gridView.OptionsCustomization.AllowSort = false;
        }
    }
}
