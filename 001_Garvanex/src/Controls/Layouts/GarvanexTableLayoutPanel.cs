using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Layouts
{
    /// <summary>
    /// A table layout that takes the program's styles and can draw lines between its rows.
    /// </summary>
    public class GarvanexTableLayoutPanel : TableLayoutPanel
    {
        private Color _lineColor;
        private float _lineWidth;
        private bool _drawLines;

        public GarvanexTableLayoutPanel()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }

        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; Invalidate(); }
        }

        public float LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; Invalidate(); }
        }

        /// <summary>
        /// Whether a line of LineColor and LineWidth is drawn under every row but the last.
        /// </summary>
        [DefaultValue(false)]
        public bool DrawLines
        {
            get { return _drawLines; }
            set { _drawLines = value; Invalidate(); }
        }

        /// <summary>
        /// A Resize handler that keeps a column between minWidth and maxWidth pixels: while the
        /// width the other columns leave it is within the bounds the column keeps its own style
        /// (sizeType, size); outside them it gets a fixed width at the nearer bound, and
        /// fillColumn (when not -1) takes the rest. withPadding counts the table's padding as
        /// room for the columns.
        /// </summary>
        public static EventHandler CreateColumnMinMaxWidthHandler(int column, float minWidth, float maxWidth, SizeType sizeType, float size, int fillColumn = -1, bool withPadding = false)
        {
            return (sender, e) =>
            {
                var table = (TableLayoutPanel)sender;
                if (column >= table.ColumnStyles.Count)
                {
                    return;
                }
                var widths = table.GetColumnWidths();
                int others = widths.Where((width, index) => index != column).Sum();
                int available = table.ClientSize.Width - (withPadding ? 0 : table.Padding.Horizontal) - others;
                var style = table.ColumnStyles[column];
                if (available < minWidth || available > maxWidth)
                {
                    style.SizeType = SizeType.Absolute;
                    style.Width = available < minWidth ? minWidth : maxWidth;
                    if (fillColumn >= 0 && fillColumn < table.ColumnStyles.Count)
                    {
                        table.ColumnStyles[fillColumn].SizeType = SizeType.Percent;
                        table.ColumnStyles[fillColumn].Width = 100F;
                    }
                }
                else
                {
                    style.SizeType = sizeType;
                    style.Width = size;
                }
            };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_drawLines || _lineWidth <= 0 || _lineColor.IsEmpty)
            {
                return;
            }
            var heights = GetRowHeights();
            using (var pen = new Pen(_lineColor, _lineWidth))
            {
                int y = 0;
                for (int row = 0; row < heights.Length - 1; row++)
                {
                    y += heights[row];
                    e.Graphics.DrawLine(pen, 0, y, Width, y);
                }
            }
        }
    }
}
