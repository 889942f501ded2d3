using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A list model asks its view how to read the rows' texts for a search; the view fills both.
    /// </summary>
    public class SearchableEventArgs : EventArgs
    {
        public SearchableColumnInfo[] SearchableColumnsInfo { get; set; }

        public IRowReader RowReader { get; set; }
    }
}
