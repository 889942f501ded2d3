using System;

namespace CentralServer
{
    /// <summary>
    /// One viewport of a layout template: the grid cells it covers, from its top left cell.
    /// </summary>
    [Serializable]
    public class LayoutTemplateCell
    {
        public int Row { get; set; }

        public int Column { get; set; }

        public int RowSpan { get; set; }

        public int ColumnSpan { get; set; }
    }
}
