/*
 * Draws the template's cells scaled to the control and turns a left-button press and drag into a
 * rectangular cell range that the controller selects. CellAtPoint maps pixel points to grid cells.
 * Every controller change invalidates the control, so the highlighted cells always follow the
 * controller's selection. A press sets the anchor cell, each move reselects from the anchor to the
 * cell under the pointer, and releasing any button ends the gesture.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.D2D.LayoutTemplate
{
    /// <summary>
    /// Shows a layout template's grid, its viewports numbered in reading order, and lets the user
    /// select viewports by pressing on one and dragging over others.
    /// </summary>
    public class LayoutTemplateWfHost : Control
    {
        /// <summary>
        /// Cell where the left press began; null between gestures, so moving the pointer without a
        /// press selects nothing.
        /// </summary>
        private Point? _anchor;

        public LayoutTemplateWfHost()
        {
            Controller = new LayoutTemplateController();
            Controller.Changed += (sender, e) => Invalidate();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public LayoutTemplateController Controller { get; }

        /// <summary>
        /// The grid cell under a point of the control.
        /// </summary>
        public Point CellAtPoint(Point point)
        {
            // Scales the point to the grid and clamps it, so points outside the control still give
            // an edge cell; Math.Max(1, ...) keeps a zero-size control from dividing by zero.
            // Example: width 300, 3 columns, X 150 gives 150 * 3 / 300 = column 1.
            return new Point(
                Math.Max(0, Math.Min(Controller.ColumnCount - 1, point.X * Controller.ColumnCount / Math.Max(1, ClientSize.Width))),
                Math.Max(0, Math.Min(Controller.RowCount - 1, point.Y * Controller.RowCount / Math.Max(1, ClientSize.Height))));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float width = (float)ClientSize.Width / Controller.ColumnCount;
            float height = (float)ClientSize.Height / Controller.RowCount;
            for (int i = 0; i < Controller.Cells.Count; i++)
            {
                Rectangle cell = Controller.Cells[i];
                // Cells are in grid units and may span several columns or rows; each is scaled to
                // pixels and inset one pixel on every side, leaving a two-pixel gap between
                // neighbours.
                var area = new RectangleF(cell.X * width + 1, cell.Y * height + 1, cell.Width * width - 2, cell.Height * height - 2);
                e.Graphics.FillRectangle(Controller.Selection.Contains(cell) ? SystemBrushes.Highlight : SystemBrushes.ControlDark, area);
                TextRenderer.DrawText(e.Graphics, (i + 1).ToString(), Font, Rectangle.Round(area), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // The press alone selects the single cell under it, before any move.
                _anchor = CellAtPoint(e.Location);
                Controller.SelectRange(_anchor.Value, _anchor.Value);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_anchor != null)
            {
                Controller.SelectRange(_anchor.Value, CellAtPoint(e.Location));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Cleared for any button, so releasing another button also ends the drag.
            _anchor = null;
        }
    }
}
