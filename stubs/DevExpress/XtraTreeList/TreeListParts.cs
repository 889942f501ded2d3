// Stand-in for the DevExpress tree-list helpers (DevExpress can't be had here): appearances,
// selection, data access, menu, layout and painting of the tree list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Holds only six appearances (Empty, FocusedRow, HeaderPanel, HideSelectionRow, Row and
    /// SelectedRow), each a fresh AppearanceObject, while the DevExpress collection also has others
    /// such as EvenRow, OddRow and FooterPanel, so code that reads one of those has nothing to find
    /// in this stub.
    /// </summary>
    public class TreeListAppearanceCollection : BaseAppearanceCollection
    {
        public TreeListAppearanceCollection()
        {
            Empty = CreateAppearance();
            FocusedRow = CreateAppearance();
            HeaderPanel = CreateAppearance();
            HideSelectionRow = CreateAppearance();
            Row = CreateAppearance();
            SelectedRow = CreateAppearance();
        }

        public AppearanceObject Empty { get; }

        public AppearanceObject FocusedRow { get; }

        public AppearanceObject HeaderPanel { get; }

        public AppearanceObject HideSelectionRow { get; }

        public AppearanceObject Row { get; }

        public AppearanceObject SelectedRow { get; }
    }

    /// <summary>
    /// The selected nodes. Without multi-select it holds the focused node.
    /// </summary>
    public class TreeListMultiSelection : IList, IEnumerable<TreeListNode>
    {
        private readonly TreeList _treeList;
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public int Count => _nodes.Count;

        public TreeListNode this[int index] => _nodes[index];

        public void Add(TreeListNode node)
        {
            if (node != null && !_nodes.Contains(node))
            {
                _nodes.Add(node);
                _treeList.OnSelectionChanged();
            }
        }

        public void Remove(TreeListNode node)
        {
            if (_nodes.Remove(node))
            {
                _treeList.OnSelectionChanged();
            }
        }

        public void Clear()
        {
            if (_nodes.Count > 0)
            {
                _nodes.Clear();
                _treeList.OnSelectionChanged();
            }
        }

        public bool Contains(TreeListNode node)
        {
            return _nodes.Contains(node);
        }

        /// <summary>
        /// Replaces the selection with the nodes, raising SelectionChanged once.
        /// </summary>
        public void Set(IEnumerable<TreeListNode> nodes)
        {
            var list = nodes.Where(node => node != null).Distinct().ToList();
            if (list.SequenceEqual(_nodes))
            {
                return;
            }
            _nodes.Clear();
            _nodes.AddRange(list);
            _treeList.OnSelectionChanged();
        }

        internal bool RemoveSilently(Predicate<TreeListNode> match)
        {
            return _nodes.RemoveAll(match) > 0;
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        object IList.this[int index]
        {
            get { return _nodes[index]; }
            set { throw new NotSupportedException(); }
        }

        bool IList.IsReadOnly => false;

        bool IList.IsFixedSize => false;

        object ICollection.SyncRoot => ((ICollection)_nodes).SyncRoot;

        bool ICollection.IsSynchronized => false;

        int IList.Add(object value)
        {
            Add((TreeListNode)value);
            return _nodes.IndexOf((TreeListNode)value);
        }

        bool IList.Contains(object value)
        {
            return value is TreeListNode node && Contains(node);
        }

        int IList.IndexOf(object value)
        {
            return value is TreeListNode node ? _nodes.IndexOf(node) : -1;
        }

        void IList.Insert(int index, object value)
        {
            Add((TreeListNode)value);
        }

        void IList.Remove(object value)
        {
            Remove(value as TreeListNode);
        }

        void IList.RemoveAt(int index)
        {
            Remove(_nodes[index]);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)_nodes).CopyTo(array, index);
        }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    public class DataColumnInfo
    {
        internal DataColumnInfo(PropertyDescriptor descriptor)
        {
            PropertyDescriptor = descriptor;
        }

        public PropertyDescriptor PropertyDescriptor { get; }

        public string ColumnName => PropertyDescriptor.Name;

        public Type Type => PropertyDescriptor.PropertyType;
    }

    /// <summary>
    /// The records the nodes were built from and their fields. The records are kept as they were
    /// when the nodes were built, so a node reads its own record until the nodes are built again.
    /// </summary>
    public class TreeListData
    {
        private readonly List<object> _records;

        internal TreeListData(object dataSource)
        {
            var list = ListBindingHelper.GetList(dataSource) as IList;
            _records = list == null ? new List<object>() : list.Cast<object>().ToList();
            Properties = dataSource == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(dataSource);
        }

        internal IReadOnlyList<object> Records => _records;

        internal PropertyDescriptorCollection Properties { get; }

        /// <summary>
        /// The field of the records with that name, or null when there is none.
        /// </summary>
        public DataColumnInfo GetDataColumnInfo(string fieldName)
        {
            var descriptor = string.IsNullOrEmpty(fieldName) ? null : Properties.Find(fieldName, false);
            return descriptor == null ? null : new DataColumnInfo(descriptor);
        }

        /// <summary>
        /// The record a node with that Id was built from, or null.
        /// </summary>
        public object GetDataRow(int index)
        {
            return index >= 0 && index < _records.Count ? _records[index] : null;
        }

        internal void Append(object record)
        {
            _records.Add(record);
        }

        internal object GetValue(int index, string fieldName)
        {
            var record = GetDataRow(index);
            var descriptor = record == null || string.IsNullOrEmpty(fieldName) ? null : Properties.Find(fieldName, false);
            return descriptor?.GetValue(record);
        }
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList)
        {
            TreeList = treeList;
        }

        public TreeList TreeList { get; }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>
    /// A column header: its bounds and where its caption goes.
    /// </summary>
    public class ColumnInfo : ObjectInfoArgs
    {
        public ColumnInfo(TreeListColumn column)
        {
            Column = column;
        }

        public TreeListColumn Column { get; }

        public Rectangle CaptionRect { get; set; }

        internal AppearanceObject Appearance { get; set; }

        internal string Caption { get; set; }
    }

    /// <summary>
    /// The layout of a tree list: header, column headers, row area and how many rows fit. The tree
    /// list calls CalcViewInfo whenever its size, columns or rows change.
    /// </summary>
    public class TreeListViewInfo
    {
        internal const int IndicatorSize = 12;

        public TreeListViewInfo(TreeList treeList)
        {
            TreeList = treeList;
        }

        public TreeList TreeList { get; }

        public Rectangle HeaderBounds { get; private set; }

        public Rectangle RowsBounds { get; private set; }

        public int IndicatorWidth { get; private set; }

        public List<ColumnInfo> ColumnsInfo { get; } = new List<ColumnInfo>();

        /// <summary>
        /// How many whole rows fit in the row area.
        /// </summary>
        public int VisibleRowCount { get; private set; }

        /// <summary>
        /// Lays out only the header strip, the column headers and a count of whole rows, with the
        /// header height fixed at font height plus 8 and the indicator at 12 pixels; unlike the
        /// DevExpress view info, it builds no per-row or footer layout.
        /// </summary>
        public virtual void CalcViewInfo()
        {
            var treeList = TreeList;
            var client = treeList.ContentBounds;
            IndicatorWidth = treeList.OptionsView.ShowIndicator ? IndicatorSize : 0;
            var headerFont = treeList.Appearance.HeaderPanel.Options.UseFont ? treeList.Appearance.HeaderPanel.Font : treeList.Font;
            int headerHeight = treeList.OptionsView.ShowColumns ? headerFont.Height + 8 : 0;
            HeaderBounds = new Rectangle(client.X, client.Y, client.Width, headerHeight);
            RowsBounds = Rectangle.FromLTRB(client.Left, client.Top + headerHeight, client.Right, client.Bottom);
            VisibleRowCount = Math.Max(0, RowsBounds.Height / treeList.RowHeight);

            ColumnsInfo.Clear();
            var columns = treeList.VisibleColumns;
            int available = Math.Max(0, client.Width - IndicatorWidth);
            int total = columns.Sum(column => column.Width);
            int x = client.X + IndicatorWidth;
            for (int i = 0; i < columns.Count; i++)
            {
                int width = columns[i].Width;
                if (treeList.OptionsView.AutoWidth && total > 0)
                {
                    width = i == columns.Count - 1 ? client.X + IndicatorWidth + available - x : columns[i].Width * available / total;
                }
                var info = new ColumnInfo(columns[i])
                {
                    Bounds = new Rectangle(x, HeaderBounds.Y, width, headerHeight),
                    CaptionRect = new Rectangle(x + 4, HeaderBounds.Y, Math.Max(0, width - 8), headerHeight),
                };
                ColumnsInfo.Add(info);
                x += width;
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Painter
{
    /// <summary>
    /// Draws the rows of a tree list; a derived painter may change a row's colour or draw more.
    /// </summary>
    public class TreeListPainter
    {
        internal const int LevelIndent = 18;
        internal const int GlyphSize = 13;

        /// <summary>
        /// Draws a column header: its background and caption in CaptionRect.
        /// </summary>
        public ObjectPainter HeaderPainter { get; } = new ColumnHeaderPainter();

        /// <summary>
        /// Draws one row: background, tree indent and expand button, check box, state image and
        /// the cells.
        /// </summary>
        public virtual void DrawRow(TreeList treeList, GraphicsCache cache, TreeListNode node, Rectangle bounds)
        {
            var g = cache.Graphics;
            var viewInfo = treeList.ViewInfo;
            var rowAppearance = treeList.GetRowAppearance(node);
            var backColor = GetRowBackColor(treeList, node, rowAppearance);
            int indentRight = viewInfo.ColumnsInfo.Count == 0 ? bounds.X : viewInfo.ColumnsInfo[0].Bounds.X + treeList.GetIndentWidth(node);
            var background = treeList.OptionsView.ShowIndentAsRowStyle ? bounds : Rectangle.FromLTRB(indentRight, bounds.Top, bounds.Right, bounds.Bottom);
            if (!backColor.IsEmpty && backColor.A > 0)
            {
                g.FillRectangle(cache.GetSolidBrush(backColor), background);
            }
            if (viewInfo.IndicatorWidth > 0 && node.Focused)
            {
                var arrowX = bounds.X + 3;
                var arrowY = bounds.Y + bounds.Height / 2;
                g.FillPolygon(cache.GetSolidBrush(SystemColors.ControlDarkDark), new[] { new Point(arrowX, arrowY - 4), new Point(arrowX + 5, arrowY), new Point(arrowX, arrowY + 4) });
            }
            for (int i = 0; i < viewInfo.ColumnsInfo.Count; i++)
            {
                var column = viewInfo.ColumnsInfo[i];
                var cell = new Rectangle(column.Bounds.X, bounds.Y, column.Bounds.Width, bounds.Height);
                if (i == 0)
                {
                    cell = DrawTreePart(treeList, cache, node, cell);
                }
                var appearance = treeList.RaiseGetCustomNodeCellStyle(new GetCustomNodeCellStyleEventArgs(column.Column, node, treeList.CopyAppearance(rowAppearance)));
                DrawCell(treeList, cache, node, column.Column, cell, appearance);
                if (treeList.OptionsView.ShowVertLines)
                {
                    g.DrawLine(cache.GetPen(SystemColors.ControlLight, 1), cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
                }
            }
            if (treeList.OptionsView.ShowHorzLines)
            {
                g.DrawLine(cache.GetPen(SystemColors.ControlLight, 1), bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            }
            if (node.Focused && treeList.Focused && treeList.OptionsView.FocusRectStyle != DrawFocusRectStyle.None)
            {
                ControlPaint.DrawFocusRectangle(g, background);
            }
        }

        /// <summary>
        /// The row's background colour: by default the colour its appearance gives.
        /// </summary>
        protected virtual Color GetRowBackColor(TreeList treeList, TreeListNode node, AppearanceObject appearance)
        {
            return appearance.Options.UseBackColor ? appearance.BackColor : Color.Empty;
        }

        private static Rectangle DrawTreePart(TreeList treeList, GraphicsCache cache, TreeListNode node, Rectangle cell)
        {
            var g = cache.Graphics;
            int x = cell.X + node.Level * LevelIndent;
            int middle = cell.Y + cell.Height / 2;
            if (treeList.HasButtons)
            {
                if (node.HasChildren && treeList.OptionsView.ShowButtons)
                {
                    var box = new Rectangle(x + (LevelIndent - 9) / 2, middle - 4, 8, 8);
                    g.DrawRectangle(cache.GetPen(SystemColors.ControlDark, 1), box);
                    g.DrawLine(cache.GetPen(SystemColors.ControlText, 1), box.Left + 2, middle, box.Right - 2, middle);
                    if (!node.Expanded)
                    {
                        g.DrawLine(cache.GetPen(SystemColors.ControlText, 1), box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                    }
                }
                x += LevelIndent;
            }
            if (treeList.OptionsView.ShowCheckBoxes)
            {
                CheckEditPainter.DrawGlyph(g, new Rectangle(x + 2, middle - GlyphSize / 2, GlyphSize, GlyphSize), node.CheckState, false, treeList.Enabled);
                x += GlyphSize + 4;
            }
            var image = treeList.GetNodeStateImage(node);
            if (image != null)
            {
                g.DrawImage(image, new Rectangle(x + 1, middle - image.Height / 2, image.Width, image.Height));
                x += image.Width + 3;
            }
            return Rectangle.FromLTRB(Math.Min(x, cell.Right), cell.Top, cell.Right, cell.Bottom);
        }

        private static void DrawCell(TreeList treeList, GraphicsCache cache, TreeListNode node, TreeListColumn column, Rectangle cell, AppearanceObject appearance)
        {
            var edit = column.ColumnEdit;
            var value = treeList.GetCellValue(node, column);
            if (edit is RepositoryItemCheckEdit checkEdit)
            {
                var state = value is bool check ? (check ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
                var glyph = new Rectangle(cell.X + (cell.Width - GlyphSize) / 2, cell.Y + (cell.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
                CheckEditPainter.DrawGlyph(cache.Graphics, glyph, state, checkEdit.IsRadio, treeList.Enabled);
                return;
            }
            string text = treeList.FormatCellText(column, value);
            var options = appearance.Options.UseTextOptions ? appearance.TextOptions : null;
            var flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis
                        | (options == null ? TextFormatFlags.VerticalCenter : XtraEditors.LabelControl.ToTextFlags(options))
                        | (edit is RepositoryItemMemoEdit ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            var font = appearance.Options.UseFont ? appearance.DrawFont : treeList.Font;
            var color = appearance.Options.UseForeColor ? appearance.ForeColor : treeList.ForeColor;
            TextRenderer.DrawText(cache.Graphics, text, font, Rectangle.Inflate(cell, -2, 0), treeList.Enabled ? color : SystemColors.GrayText, flags);
        }

        private class ColumnHeaderPainter : ObjectPainter
        {
            public override void DrawObject(ObjectInfoArgs e)
            {
                var info = (ColumnInfo)e;
                var appearance = info.Appearance;
                var back = appearance != null && appearance.Options.UseBackColor ? appearance.BackColor : SystemColors.Control;
                e.Graphics.FillRectangle(e.Cache.GetSolidBrush(back), info.Bounds);
                e.Graphics.DrawLine(e.Cache.GetPen(SystemColors.ControlDark, 1), info.Bounds.Left, info.Bounds.Bottom - 1, info.Bounds.Right, info.Bounds.Bottom - 1);
                var font = appearance != null && appearance.Options.UseFont ? appearance.DrawFont : Control.DefaultFont;
                var color = appearance != null && appearance.Options.UseForeColor ? appearance.ForeColor : SystemColors.ControlText;
                var flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine
                            | (appearance != null && appearance.Options.UseTextOptions ? XtraEditors.LabelControl.ToTextFlags(appearance.TextOptions) : TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(e.Graphics, info.Caption, font, info.CaptionRect, color, flags);
            }
        }
    }
}
