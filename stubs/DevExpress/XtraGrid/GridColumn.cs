// Stand-in for the DevExpress grid columns (DevExpress can't be had here): which field a grid column
// shows, how it sorts and groups, and where it stands.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// How a column's rows are ordered: by value, by display text, or by the view's
    /// CustomColumnSort (which also decides grouping through CustomColumnGroup).
    /// </summary>
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom,
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private string _caption;
        private string _fieldName = string.Empty;
        private int _visibleIndex = -1;
        private int _width = 75;
        private int _groupIndex = -1;
        private int _sortIndex = -1;
        private ColumnSortOrder _sortOrder;
        private ColumnSortMode _sortMode;
        private RepositoryItem _columnEdit;
        private UnboundColumnType _unboundType;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            AppearanceCell.Changed += (sender, e) => OnChanged(false);
            AppearanceHeader.Changed += (sender, e) => OnChanged(false);
        }

        public GridView View { get; internal set; }

        public OptionsColumn OptionsColumn { get; }

        /// <summary>
        /// The look of the column's cells; the stand-in reads the horizontal text alignment.
        /// </summary>
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        /// <summary>
        /// The look of the column's header; the stand-in reads the horizontal text alignment.
        /// </summary>
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public string Name { get; set; }

        public string Caption
        {
            get { return _caption ?? _fieldName; }
            set { _caption = value; OnChanged(false); }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; OnChanged(true); }
        }

        /// <summary>
        /// The column's position among the shown columns; -1 hides it.
        /// </summary>
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; OnChanged(false); }
        }

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value != Visible)
                {
                    VisibleIndex = value ? (View?.Columns.Count(c => c.Visible) ?? 0) : -1;
                }
            }
        }

        public int Width
        {
            get { return _width; }
            set { _width = Math.Max(1, value); OnChanged(false); }
        }

        /// <summary>
        /// The column's level among the grouping columns; -1 does not group by it.
        /// </summary>
        public int GroupIndex
        {
            get { return _groupIndex; }
            set { _groupIndex = value; OnChanged(true); }
        }

        public int SortIndex
        {
            get { return _sortIndex; }
            set { _sortIndex = value; OnChanged(true); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; OnChanged(true); }
        }

        public ColumnSortMode SortMode
        {
            get { return _sortMode; }
            set { _sortMode = value; OnChanged(true); }
        }

        /// <summary>
        /// Bound reads the field; any other type asks the view's CustomUnboundColumnData for the
        /// value.
        /// </summary>
        public UnboundColumnType UnboundType
        {
            get { return _unboundType; }
            set { _unboundType = value; OnChanged(true); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; OnChanged(false); }
        }

        internal void OnChanged(bool dataChanged)
        {
            View?.OnColumnChanged(dataChanged);
        }
    }

    /// <summary>
    /// What the user may do with a column: resize it (not while FixedWidth, which also keeps it
    /// out of the auto width) and sort by it.
    /// </summary>
    public class OptionsColumn
    {
        private readonly GridColumn _column;
        private bool _fixedWidth;

        internal OptionsColumn(GridColumn column)
        {
            _column = column;
        }

        public bool FixedWidth
        {
            get { return _fixedWidth; }
            set
            {
                _fixedWidth = value;
                _column.OnChanged(false);
            }
        }

        public bool AllowSort { get; set; } = true;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        /// <summary>
        /// The first column bound to the field, or null.
        /// </summary>
        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (var column in this)
            {
                if (column.FieldName == fieldName)
                {
                    return column;
                }
            }
            return null;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
            _view.OnColumnChanged(true);
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            _view.OnColumnChanged(true);
        }

        protected override void ClearItems()
        {
            foreach (var column in this)
            {
                column.View = null;
            }
            base.ClearItems();
            _view.OnColumnChanged(true);
        }
    }
}
