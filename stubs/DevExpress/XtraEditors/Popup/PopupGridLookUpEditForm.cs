// Stand-in for the DevExpress grid-lookup popup (DevExpress can't be had here): a borderless window
// with a grid of the lookup's records.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace DevExpress.XtraEditors.Popup
{
    public class PopupGridLookUpEditForm : Form
    {
        private readonly GridLookUpEdit _owner;
        private readonly GridControl _grid = new GridControl { Dock = DockStyle.Fill };

        public PopupGridLookUpEditForm(GridLookUpEdit owner)
        {
            _owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Controls.Add(_grid);
            _grid.MainView = owner.Properties.View;
            _grid.RowClicked += (sender, record) => _owner.PickRecord(record);
            Deactivate += (sender, e) => Hide();
        }

        internal void ShowBelow(Control editor)
        {
            _grid.DataSource = _owner.Properties.DataSource;
            var location = editor.PointToScreen(new Point(0, editor.Height));
            // Tall enough for DropDownRows rows under the column headers.
            int height = (_owner.Properties.DropDownRows + 1) * _grid.Grid.RowTemplate.Height + 4;
            Bounds = new Rectangle(location, new Size(Math.Max(editor.Width, 200), height));
            Show(editor.FindForm());
        }
    }
}
