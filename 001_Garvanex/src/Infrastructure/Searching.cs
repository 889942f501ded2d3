using System;
using System.Collections.Generic;
using System.Drawing;

namespace Garvanex.Infrastructure
{
    /// <summary>
    /// A searchable column: its name and the caption shown to the user.
    /// </summary>
    public class SearchableColumnInfo
    {
        public SearchableColumnInfo(string name, string caption)
        {
            Name = name;
            Caption = caption;
        }

        public string Name { get; }

        public string Caption { get; }
    }

    /// <summary>
    /// The searchable texts of one row, one per searchable column.
    /// </summary>
    public interface IColumnReader
    {
        int Count { get; }

        string ReadSearchableText(int column);
    }

    /// <summary>
    /// Reads the searchable texts of a list's rows by row index, as a view shows them.
    /// </summary>
    public interface IRowReader
    {
        SearchableColumnInfo[] SearchableColumnsInfo { get; }

        IColumnReader ReadRow(int index);
    }

    /// <summary>
    /// A row object that keeps the texts its columns display, by column name, so that they are
    /// formatted once.
    /// </summary>
    public interface IColumnViewContext
    {
        IDictionary<string, string> DisplayValues { get; }
    }

    /// <summary>
    /// A row is about to be drawn; a handler may give it a background colour.
    /// </summary>
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(object row, Rectangle bounds)
        {
            Row = row;
            Bounds = bounds;
        }

        public object Row { get; }

        public Rectangle Bounds { get; }

        /// <summary>
        /// Empty keeps the row's own colour.
        /// </summary>
        public Color BackColor { get; set; }
    }
}
