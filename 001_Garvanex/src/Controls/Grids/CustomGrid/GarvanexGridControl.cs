using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// The program's grid control. A view that hosts it can pass on the keys the user presses
    /// elsewhere (PerformKeyDown): the arrows, Page Up/Down, Home and End move the focused row.
    /// </summary>
    public class GarvanexGridControl : GridControl
    {
        private const int PageRows = 10;

        public bool CanPerformKeyDown(KeyEventArgs e)
        {
            return MainView is GridView && RowStep(e.KeyCode) != 0;
        }

        public void PerformKeyDown(KeyEventArgs e)
        {
            if (!(MainView is GridView view) || view.RowCount == 0)
            {
                return;
            }
            int step = RowStep(e.KeyCode);
            if (step == 0)
            {
                return;
            }
            int index = view.GetVisibleIndex(view.FocusedRowHandle);
            index = step == int.MinValue ? 0
                : step == int.MaxValue ? view.RowCount - 1
                : index < 0 ? 0 : index + step;
            index = System.Math.Max(0, System.Math.Min(view.RowCount - 1, index));
            view.FocusedRowHandle = view.GetVisibleRowHandle(index);
            view.MakeRowVisible(view.FocusedRowHandle);
            e.Handled = true;
        }

        /// <summary>
        /// How far a key moves the focus: a number of rows, int.MinValue to the first row,
        /// int.MaxValue to the last, 0 for a key that does not move it.
        /// </summary>
        private static int RowStep(Keys key)
        {
            switch (key)
            {
                case Keys.Up:
                    return -1;
                case Keys.Down:
                    return 1;
                case Keys.PageUp:
                    return -PageRows;
                case Keys.PageDown:
                    return PageRows;
                case Keys.Home:
                    return int.MinValue;
                case Keys.End:
                    return int.MaxValue;
                default:
                    return 0;
            }
        }
    }
}
