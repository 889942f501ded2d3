using System.Drawing;
using DevExpress.XtraGrid.Columns;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The table of a channel's digital inputs (and, as <see cref="OutputsTableView"/>, of its
    /// outputs): id, name, whether the server uses the contact, and the state the device reports.
    /// </summary>
    public class InputsTableView : TableView
    {
        public InputsTableView()
        {
            GridColumn isEnabled = null;
            GridViewBinder
                .AddColumn(c => c.NewColumn<ChannelIoTableItem, int>(Resources.IdColumn_Caption, 50, x => x.Id).SetFixedWidth())
                .AddColumn(c => c.NewTextColumn<ChannelIoTableItem, string>(Resources.TitleColumn_Caption, 200, x => x.Title))
                .AddColumn(c => c.NewColumn<ChannelIoTableItem, bool>(Resources.TableColumn_Status, 100, x => x.IsEnabled)
                    .FormatWith(Globals.Formatters.EnabledDisabledFormatter)
                    .GetGridColumn(out isEnabled))
                .AddColumn(c => c.NewColumn<ChannelIoTableItem, CentralServer.DeviceDigitalState.States>("State", 100, x => x.State)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            IsEnabledColumnBinder = new EnabledColumnBinder(isEnabled);
        }

        /// <summary>
        /// Dims the column of the contacts' use while the device's configuration is unknown.
        /// </summary>
        public EnabledColumnBinder IsEnabledColumnBinder { get; }

        public class EnabledColumnBinder
        {
            private readonly GridColumn _column;
            private bool _isEnabled = true;

            public EnabledColumnBinder(GridColumn column)
            {
                _column = column;
            }

            public bool IsEnabled
            {
                get { return _isEnabled; }
                set
                {
                    _isEnabled = value;
                    _column.AppearanceCell.ForeColor = value ? Color.Empty : SystemColors.GrayText;
                }
            }
        }
    }

    /// <summary>
    /// The table of a channel's digital outputs.
    /// </summary>
    public class OutputsTableView : InputsTableView
    {
    }

    /// <summary>
    /// The editor beside the table of a channel's digital outputs, as the inputs' editor.
    /// </summary>
    public class OutputEditorView : InputEditorView
    {
    }
}
