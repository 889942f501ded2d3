/*
 * Carries the handle and the record of a double-clicked data row to the handlers of a row
 * double-click event.
 */
using System;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// A data row was double-clicked.
    /// </summary>
    public class RowDoubleClickedEventArgs : EventArgs
    {
        public RowDoubleClickedEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }

        public object Row { get; }
    }
}
