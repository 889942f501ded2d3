// Stand-in for the DevExpress tree-list columns (DevExpress can't be had here): which field a column
// shows, how, and where.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;

        public bool AllowFilter { get; set; } = true;
    }

    public class TreeListColumn : Component
    {
        private string _caption;
        private string _fieldName = string.Empty;
        private int _visibleIndex = -1;
        private int _width = 75;
        private RepositoryItem _columnEdit;

        public TreeListColumn()
        {
            AppearanceHeader.Changed += (sender, e) => OnChanged();
        }

        public TreeList TreeList { get; internal set; }

        public string Name { get; set; }

        /// <summary>
        /// The header text; null shows the field name.
        /// </summary>
        public string Caption
        {
            get { return _caption ?? string.Empty; }
            set { _caption = value; OnChanged(); }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>
        /// The column's position among the shown columns; -1 hides it.
        /// </summary>
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; OnChanged(); }
        }

        /// <summary>
        /// Setting true shows the column after the shown ones, false hides it.
        /// </summary>
        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    return;
                }
                VisibleIndex = value ? (TreeList?.GetNextVisibleIndex() ?? 0) : -1;
            }
        }

        public int Width
        {
            get { return _width; }
            set { _width = Math.Max(1, value); OnChanged(); }
        }

        /// <summary>
        /// The editor settings the cells are shown with (display format, HTML, check glyph).
        /// </summary>
        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; OnChanged(); }
        }

        /// <summary>
        /// Whether typing over the list searches this column.
        /// </summary>
        public bool AllowIncrementalSearch { get; set; } = true;

        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public string GetTextCaption()
        {
            return _caption ?? _fieldName;
        }

        private void OnChanged()
        {
            TreeList?.OnColumnsChanged();
        }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public TreeListColumnCollection(TreeList treeList)
        {
            TreeList = treeList;
        }

        public TreeList TreeList { get; }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = TreeList;
            base.InsertItem(index, item);
            TreeList?.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            TreeList?.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (var column in this)
            {
                column.TreeList = null;
            }
            base.ClearItems();
            TreeList?.OnColumnsChanged();
        }
    }
}
