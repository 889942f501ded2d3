using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Garvanex.D2D.LayoutTemplate
{
    /// <summary>
    /// Edits a layout template's grid: its size, its viewports (cells of the grid, merged cells
    /// spanning several) and the viewports the user selected. A viewport is a rectangle of grid
    /// units: X the column, Y the row, Width and Height the spans.
    /// </summary>
    public class LayoutTemplateController
    {
        /// <summary>
        /// The most rows or columns a grid has.
        /// </summary>
        public const int MaxGridSize = 8;

        private readonly List<Rectangle> _cells = new List<Rectangle>();
        private readonly List<Rectangle> _selection = new List<Rectangle>();

        public LayoutTemplateController()
        {
            SetGrid(1, 1);
        }

        /// <summary>
        /// Raised when the grid, its viewports or the selection changed.
        /// </summary>
        public event EventHandler Changed;

        public int RowCount { get; private set; }

        public int ColumnCount { get; private set; }

        public IReadOnlyList<Rectangle> Cells => _cells;

        public IReadOnlyList<Rectangle> Selection => _selection;

        /// <summary>
        /// True when the selected viewports, two or more, fill a rectangle together.
        /// </summary>
        public bool CanMerge => _selection.Count > 1 && _selection.Sum(x => x.Width * x.Height) == Area(Bounds(_selection));

        /// <summary>
        /// True when a selected viewport spans more than one cell.
        /// </summary>
        public bool CanUnmerge => _selection.Any(x => x.Width * x.Height > 1);

        /// <summary>
        /// A new grid of the size, one viewport a cell, nothing selected.
        /// </summary>
        public void SetGrid(int rows, int columns)
        {
            SetCells(rows, columns, null);
        }

        /// <summary>
        /// A grid of the size with the viewports given; cells no viewport covers (or all, with
        /// none given) become viewports of their own.
        /// </summary>
        public void SetCells(int rows, int columns, IEnumerable<Rectangle> cells)
        {
            RowCount = Math.Max(1, Math.Min(MaxGridSize, rows));
            ColumnCount = Math.Max(1, Math.Min(MaxGridSize, columns));
            var grid = new Rectangle(0, 0, ColumnCount, RowCount);
            _cells.Clear();
            _selection.Clear();
            foreach (Rectangle cell in cells ?? Enumerable.Empty<Rectangle>())
            {
                if (grid.Contains(cell) && cell.Width > 0 && cell.Height > 0 && !_cells.Any(x => x.IntersectsWith(cell)))
                {
                    _cells.Add(cell);
                }
            }

            for (int row = 0; row < RowCount; row++)
            {
                for (int column = 0; column < ColumnCount; column++)
                {
                    if (CellAt(column, row) == null)
                    {
                        _cells.Add(new Rectangle(column, row, 1, 1));
                    }
                }
            }

            Sort();
            OnChanged();
        }

        /// <summary>
        /// The viewport covering the grid cell, or null outside the grid.
        /// </summary>
        public Rectangle? CellAt(int column, int row)
        {
            foreach (Rectangle cell in _cells)
            {
                if (cell.Contains(column, row))
                {
                    return cell;
                }
            }

            return null;
        }

        /// <summary>
        /// Selects the viewports that touch the rectangle spanned by two grid cells.
        /// </summary>
        public void SelectRange(Point from, Point to)
        {
            var range = Rectangle.FromLTRB(Math.Min(from.X, to.X), Math.Min(from.Y, to.Y), Math.Max(from.X, to.X) + 1, Math.Max(from.Y, to.Y) + 1);
            _selection.Clear();
            _selection.AddRange(_cells.Where(x => x.IntersectsWith(range)));
            OnChanged();
        }

        public void ClearSelection()
        {
            _selection.Clear();
            OnChanged();
        }

        /// <summary>
        /// Makes the selected viewports one, which stays selected.
        /// </summary>
        public void Merge()
        {
            if (!CanMerge)
            {
                return;
            }

            Rectangle merged = Bounds(_selection);
            _cells.RemoveAll(x => _selection.Contains(x));
            _cells.Add(merged);
            _selection.Clear();
            _selection.Add(merged);
            Sort();
            OnChanged();
        }

        /// <summary>
        /// Splits the selected viewports into one a cell, which stay selected.
        /// </summary>
        public void Unmerge()
        {
            if (!CanUnmerge)
            {
                return;
            }

            var split = new List<Rectangle>();
            foreach (Rectangle cell in _selection)
            {
                for (int row = cell.Top; row < cell.Bottom; row++)
                {
                    for (int column = cell.Left; column < cell.Right; column++)
                    {
                        split.Add(new Rectangle(column, row, 1, 1));
                    }
                }
            }

            _cells.RemoveAll(x => _selection.Contains(x));
            _cells.AddRange(split);
            _selection.Clear();
            _selection.AddRange(split);
            Sort();
            OnChanged();
        }

        private static Rectangle Bounds(IEnumerable<Rectangle> cells)
        {
            return cells.Aggregate(Rectangle.Union);
        }

        private static int Area(Rectangle rectangle)
        {
            return rectangle.Width * rectangle.Height;
        }

        /// <summary>
        /// Viewports in reading order: by row, then column.
        /// </summary>
        private void Sort()
        {
            _cells.Sort((a, b) => a.Y != b.Y ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X));
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
