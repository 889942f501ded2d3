using System.ComponentModel;
using Garvanex.Views.Grids;
using Mode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// A table view in which the user picks items, under a caption (TableCaption) and without
    /// buttons; it binds its view model as TableView does. A derived view adds the columns.
    /// </summary>
    public class GridSelectorViewBase : TableView
    {
        public GridSelectorViewBase()
        {
            _gridView.Readonly();
            _header.HeaderMode = Mode.Header2;
            _header.IsButtonPanelVisible = false;
            Size = new System.Drawing.Size(400, 300);
        }

        /// <summary>
        /// The caption over the table.
        /// </summary>
        [Localizable(true)]
        public string TableCaption
        {
            get { return _header.Text; }
            set { _header.Text = value; }
        }
    }
}
