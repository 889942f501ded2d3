// Stand-in for the DevExpress grid view (DevExpress can't be had here): the rows of a grid control's
// data source sorted and grouped by its columns, shown in the control's DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Row handles: a data row's handle is its position in the sorted rows (0, 1, ...); a group
    /// row's handle is negative (-1, -2, ...). Columns with a GroupIndex group the rows and are not
    /// shown as cells; the other visible columns are shown in VisibleIndex order. A header click
    /// sorts by its column when OptionsCustomization.AllowSort; a click on a group row expands or
    /// collapses it.
    /// </summary>
    public class GridView : BaseView
    {
        private readonly List<int> _dataRows = new List<int>();
        private readonly List<GroupRow> _groups = new List<GroupRow>();
        private readonly List<int> _rows = new List<int>();
        private IList _records = new object[0];
        private PropertyDescriptorCollection _properties = new PropertyDescriptorCollection(null);
        private int _focusedHandle = GridControl.InvalidRowHandle;
        private DataGridView _grid;
        private BorderStyles _borderStyle;
        private bool _syncingFocus;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            Appearance.PaintChanged += (sender, e) => ApplySettings();
            OptionsBehavior.Changed += (sender, e) => ApplySettings();
            OptionsCustomization.Changed += (sender, e) => ApplySettings();
            OptionsView.Changed += (sender, e) => ApplySettings();
            OptionsSelection.Changed += (sender, e) => ApplySettings();
        }

        public event EventHandler<CustomColumnSortEventArgs> CustomColumnSort;
        public event EventHandler<CustomColumnSortEventArgs> CustomColumnGroup;
        public event EventHandler<CustomColumnDataEventArgs> CustomUnboundColumnData;
        public event EventHandler<RowObjectCustomDrawEventArgs> CustomDrawGroupRow;
        /// <summary>
        /// A data cell is about to be drawn; a handler that draws it itself sets Handled.
        /// </summary>
        public event EventHandler<RowCellCustomDrawEventArgs> CustomDrawCell;
        public event EventHandler<FocusedRowChangedEventArgs> FocusedRowChanged;
        public event EventHandler SelectionChanged;
        /// <summary>
        /// Asks whether a record is shown; a handler that sets Handled decides by Visible.
        /// </summary>
        public event EventHandler<RowFilterEventArgs> CustomRowFilter;
        /// <summary>
        /// Raised on a double click on a data row, after the row took the focus.
        /// </summary>
        public event EventHandler DoubleClick;
        public event EventHandler EndGrouping;
        /// <summary>
        /// Raised when a column filter changes; the stand-in's grid has no column filters, so it
        /// never raises it.
        /// </summary>
        public event EventHandler ColumnFilterChanged;

        public GridColumnCollection Columns { get; }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();

        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; ApplySettings(); }
        }

        /// <summary>
        /// The number of rows shown: group rows and the data rows of expanded groups.
        /// </summary>
        public int RowCount => _rows.Count;

        public int DataRowCount => _dataRows.Count;

        public int FocusedRowHandle
        {
            get { return _focusedHandle; }
            set { SetFocusedRowHandle(value); }
        }

        public override BaseViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return (rowHandle >= 0 && rowHandle < _dataRows.Count) || (rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && -rowHandle - 1 < _groups.Count);
        }

        private static bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle;
        }

        /// <summary>
        /// The record of a data row; null for a group row or an invalid handle.
        /// </summary>
        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _dataRows.Count ? _records[_dataRows[rowHandle]] : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return rowHandle >= 0 && rowHandle < _dataRows.Count ? GetValue(_dataRows[rowHandle], column) : null;
        }

        /// <summary>
        /// The record's index in the data source.
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _dataRows.Count ? _dataRows[rowHandle] : -1;
        }

        public int GetRowHandle(int dataSourceRowIndex)
        {
            int handle = _dataRows.IndexOf(dataSourceRowIndex);
            return handle < 0 ? GridControl.InvalidRowHandle : handle;
        }

        /// <summary>
        /// The value a group row groups by, for its own column or another.
        /// </summary>
        public object GetGroupRowValue(int rowHandle, GridColumn column)
        {
            var group = GetGroup(rowHandle);
            return group == null ? null : GetValue(_dataRows[group.Start], column ?? group.Column);
        }

        /// <summary>
        /// The group row a row is in; InvalidRowHandle for a row outside any group.
        /// </summary>
        public int GetParentRowHandle(int rowHandle)
        {
            var group = GetGroup(rowHandle);
            if (group != null)
            {
                return group.Parent;
            }
            if (rowHandle < 0 || rowHandle >= _dataRows.Count)
            {
                return GridControl.InvalidRowHandle;
            }
            var parent = _groups.Where(g => g.Start <= rowHandle && rowHandle < g.End).OrderByDescending(g => g.Level).FirstOrDefault();
            return parent?.Handle ?? GridControl.InvalidRowHandle;
        }

        public void ExpandGroupRow(int rowHandle)
        {
            SetGroupExpanded(rowHandle, true);
        }

        public void ExpandAllGroups()
        {
            _groups.ForEach(group => group.Expanded = true);
            BuildRows();
        }

        public void CollapseAllGroups()
        {
            _groups.ForEach(group => group.Expanded = false);
            BuildRows();
        }

        /// <summary>
        /// Reads the data source's records again: filters, sorts and groups them anew.
        /// </summary>
        public void RefreshData()
        {
            Rebuild();
        }

        /// <summary>
        /// The row's position among the rows shown; -1 for a row inside a collapsed group or
        /// filtered out.
        /// </summary>
        public int GetVisibleIndex(int rowHandle)
        {
            return _rows.IndexOf(rowHandle);
        }

        /// <summary>
        /// The handle of the row shown at the position; InvalidRowHandle outside the rows.
        /// </summary>
        public int GetVisibleRowHandle(int visibleIndex)
        {
            return visibleIndex >= 0 && visibleIndex < _rows.Count ? _rows[visibleIndex] : GridControl.InvalidRowHandle;
        }

        /// <summary>
        /// Removes the sorting of every column that does not group.
        /// </summary>
        public void ClearSorting()
        {
            foreach (var column in Columns.Where(c => c.GroupIndex < 0))
            {
                column.SortOrder = ColumnSortOrder.None;
                column.SortIndex = -1;
            }
        }

        /// <summary>
        /// Expands the groups around the row and scrolls it into view.
        /// </summary>
        public void MakeRowVisible(int rowHandle)
        {
            ExpandParents(rowHandle);
            int index = _rows.IndexOf(rowHandle);
            if (_grid != null && index >= 0 && _grid.RowCount > 0 && !_grid.Rows[index].Displayed)
            {
                _grid.FirstDisplayedScrollingRowIndex = index;
            }
        }

        public int[] GetSelectedRows()
        {
            if (_grid == null)
            {
                return new int[0];
            }
            return _grid.SelectedRows.Cast<DataGridViewRow>().Select(row => _rows[row.Index]).OrderBy(handle => _rows.IndexOf(handle)).ToArray();
        }

        protected override void OnGridControlChanged(GridControl old)
        {
            if (_grid != null)
            {
                _grid.CellValueNeeded -= Grid_CellValueNeeded;
                _grid.CellValuePushed -= Grid_CellValuePushed;
                _grid.CurrentCellDirtyStateChanged -= Grid_CurrentCellDirtyStateChanged;
                _grid.RowPrePaint -= Grid_RowPrePaint;
                _grid.CellPainting -= Grid_CellPainting;
                _grid.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick;
                _grid.CellMouseClick -= Grid_CellMouseClick;
                _grid.CellMouseDoubleClick -= Grid_CellMouseDoubleClick;
                _grid.SizeChanged -= Grid_SizeChanged;
                _grid.CurrentCellChanged -= Grid_CurrentCellChanged;
                _grid.SelectionChanged -= Grid_SelectionChanged;
            }
            if (old != null && old.MainView == this)
            {
                old.MainView = null;
            }
            _grid = GridControl?.Grid;
            if (_grid != null)
            {
                GridControl.MainView = this;
                _grid.CellValueNeeded += Grid_CellValueNeeded;
                _grid.CellValuePushed += Grid_CellValuePushed;
                _grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
                _grid.RowPrePaint += Grid_RowPrePaint;
                _grid.CellPainting += Grid_CellPainting;
                _grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
                _grid.CellMouseClick += Grid_CellMouseClick;
                _grid.CellMouseDoubleClick += Grid_CellMouseDoubleClick;
                _grid.SizeChanged += Grid_SizeChanged;
                _grid.CurrentCellChanged += Grid_CurrentCellChanged;
                _grid.SelectionChanged += Grid_SelectionChanged;
            }
            // The columns the view already has (a lookup's, before its popup's grid) are shown too.
            SyncColumns();
            OnDataSourceChanged();
        }

        internal override void OnDataSourceChanged()
        {
            var dataSource = GridControl?.DataSource;
            _records = ListBindingHelper.GetList(dataSource) as IList ?? new object[0];
            _properties = dataSource == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(dataSource);
            Rebuild();
        }

        internal void OnColumnChanged(bool dataChanged)
        {
            SyncColumns();
            if (dataChanged)
            {
                Rebuild();
            }
        }

        internal int CalcContentHeight()
        {
            if (_grid == null)
            {
                return 0;
            }
            int header = _grid.ColumnHeadersVisible ? _grid.ColumnHeadersHeight : 0;
            return header + _rows.Count * _grid.RowTemplate.Height + 2;
        }

        /// <summary>
        /// Sorts the records by the grouping columns, then the sorted columns, splits them into
        /// groups, and shows the rows again with the focus on the same record.
        /// </summary>
        private void Rebuild()
        {
            int focusedRecord = GetDataSourceRowIndex(_focusedHandle);
            var expanded = new HashSet<string>(_groups.Where(g => g.Expanded).Select(g => g.Key));
            _dataRows.Clear();
            _dataRows.AddRange(Enumerable.Range(0, _records.Count).Where(IsRecordShown));
            var groupColumns = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            var sortColumns = Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
            var keys = groupColumns.Concat(sortColumns).ToList();
            if (keys.Count > 0)
            {
                _dataRows.Sort((a, b) =>
                {
                    foreach (var column in keys)
                    {
                        int result = Compare(column, a, b);
                        if (result != 0)
                        {
                            return column.SortOrder == ColumnSortOrder.Descending ? -result : result;
                        }
                    }
                    return a.CompareTo(b);
                });
            }
            _groups.Clear();
            if (groupColumns.Count > 0)
            {
                BuildGroups(groupColumns, 0, 0, _dataRows.Count, GridControl.InvalidRowHandle, string.Empty, expanded);
                EndGrouping?.Invoke(this, EventArgs.Empty);
            }
            BuildRows();
            if (focusedRecord >= 0 && OptionsBehavior.KeepFocusedRowOnUpdate && GridControl?.AllowRestoreSelectionAndFocusedRow != DefaultBoolean.False)
            {
                SetFocusedRowHandle(GetRowHandle(focusedRecord));
            }
        }

        private bool IsRecordShown(int listIndex)
        {
            if (CustomRowFilter == null)
            {
                return true;
            }
            var e = new RowFilterEventArgs(listIndex);
            CustomRowFilter(this, e);
            return !e.Handled || e.Visible;
        }

        private void BuildGroups(List<GridColumn> columns, int level, int start, int end, int parent, string parentKey, HashSet<string> expanded)
        {
            var column = columns[level];
            int groupStart = start;
            for (int i = start + 1; i <= end; i++)
            {
                if (i < end && SameGroup(column, _dataRows[groupStart], _dataRows[i]))
                {
                    continue;
                }
                var key = parentKey + "\u0001" + Convert.ToString(GetValue(_dataRows[groupStart], column));
                var group = new GroupRow(-(_groups.Count + 1), level, column, groupStart, i, parent, key)
                {
                    Expanded = OptionsBehavior.AutoExpandAllGroups || expanded.Contains(key),
                };
                _groups.Add(group);
                if (level + 1 < columns.Count)
                {
                    BuildGroups(columns, level + 1, groupStart, i, group.Handle, key, expanded);
                }
                groupStart = i;
            }
        }

        private void BuildRows()
        {
            _rows.Clear();
            if (_groups.Count == 0)
            {
                _rows.AddRange(Enumerable.Range(0, _dataRows.Count));
            }
            else
            {
                AddGroupRows(GridControl.InvalidRowHandle);
            }
            if (_grid != null)
            {
                _syncingFocus = true;
                try
                {
                    _grid.RowCount = 0;
                    _grid.RowCount = _rows.Count;
                }
                finally
                {
                    _syncingFocus = false;
                }
                SyncFocusToGrid();
                _grid.Invalidate();
            }
        }

        private void AddGroupRows(int parent)
        {
            foreach (var group in _groups.Where(g => g.Parent == parent))
            {
                _rows.Add(group.Handle);
                if (!group.Expanded)
                {
                    continue;
                }
                if (_groups.Any(g => g.Parent == group.Handle))
                {
                    AddGroupRows(group.Handle);
                }
                else
                {
                    _rows.AddRange(Enumerable.Range(group.Start, group.End - group.Start));
                }
            }
        }

        private int Compare(GridColumn column, int a, int b)
        {
            object value1 = GetValue(a, column), value2 = GetValue(b, column);
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs(column, value1, value2, _records[a], _records[b], a, b);
                CustomColumnSort(this, e);
                if (e.Handled)
                {
                    return e.Result;
                }
            }
            if (column.SortMode == ColumnSortMode.DisplayText || column.SortMode == ColumnSortMode.Custom)
            {
                return string.Compare(GetDisplayText(column, value1), GetDisplayText(column, value2), StringComparison.CurrentCulture);
            }
            return Comparer.Default.Compare(value1 ?? (object)DBNull.Value, value2 ?? DBNull.Value);
        }

        private bool SameGroup(GridColumn column, int a, int b)
        {
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnGroup != null)
            {
                var e = new CustomColumnSortEventArgs(column, GetValue(a, column), GetValue(b, column), _records[a], _records[b], a, b);
                CustomColumnGroup(this, e);
                if (e.Handled)
                {
                    return e.Result == 0;
                }
            }
            return Compare(column, a, b) == 0;
        }

        private object GetValue(int listIndex, GridColumn column)
        {
            var record = listIndex >= 0 && listIndex < _records.Count ? _records[listIndex] : null;
            if (record == null || column == null)
            {
                return null;
            }
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, record, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return _properties.Find(column.FieldName, false)?.GetValue(record);
        }

        private static string GetDisplayText(GridColumn column, object value)
        {
            var edit = column.ColumnEdit;
            var text = edit != null ? edit.GetDisplayText(value) : Convert.ToString(value);
            return edit != null && edit.AllowHtmlDraw == DefaultBoolean.True ? HtmlText.ToPlain(text) : text;
        }

        private GroupRow GetGroup(int rowHandle)
        {
            return IsGroupRow(rowHandle) && -rowHandle - 1 < _groups.Count ? _groups[-rowHandle - 1] : null;
        }

        private void SetGroupExpanded(int rowHandle, bool expanded)
        {
            var group = GetGroup(rowHandle);
            if (group != null && group.Expanded != expanded)
            {
                group.Expanded = expanded;
                BuildRows();
            }
        }

        private void ExpandParents(int rowHandle)
        {
            bool changed = false;
            for (int parent = GetParentRowHandle(rowHandle); parent != GridControl.InvalidRowHandle; parent = GetParentRowHandle(parent))
            {
                var group = GetGroup(parent);
                changed |= !group.Expanded;
                group.Expanded = true;
            }
            if (changed)
            {
                BuildRows();
            }
        }

        private void SetFocusedRowHandle(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle))
            {
                rowHandle = GridControl.InvalidRowHandle;
            }
            ExpandParents(rowHandle);
            int old = _focusedHandle;
            _focusedHandle = rowHandle;
            SyncFocusToGrid();
            if (old != rowHandle)
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, rowHandle));
            }
        }

        private void SyncFocusToGrid()
        {
            int index = _rows.IndexOf(_focusedHandle);
            // A grid with no room for rows is not given a current cell (moving it fails under
            // Mono); it gets it when it is sized (Grid_SizeChanged).
            if (_grid == null || _grid.ColumnCount == 0 || _grid.ClientSize.Height <= (_grid.ColumnHeadersVisible ? _grid.ColumnHeadersHeight : 0))
            {
                return;
            }
            _syncingFocus = true;
            try
            {
                var column = _grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                // A grid already on the focused row keeps its selection (a Shift-click's range).
                if (index < 0 || _grid.CurrentCell?.RowIndex != index)
                {
                    _grid.CurrentCell = index >= 0 && column != null ? _grid[column.Index, index] : null;
                }
                if (index >= 0 && !OptionsSelection.MultiSelect)
                {
                    _grid.Rows[index].Selected = true;
                }
            }
            finally
            {
                _syncingFocus = false;
            }
        }

        /// <summary>
        /// Shows the visible columns that do not group as the DataGridView's columns.
        /// </summary>
        private void SyncColumns()
        {
            if (_grid == null)
            {
                return;
            }
            _grid.Columns.Clear();
            foreach (var column in Columns.Where(c => c.Visible && c.GroupIndex < 0).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn gridColumn = column.ColumnEdit is RepositoryItemCheckEdit
                    ? new DataGridViewCheckBoxColumn()
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                gridColumn.HeaderText = HtmlText.ToPlain(column.Caption);
                gridColumn.Width = column.Width;
                gridColumn.FillWeight = column.Width;
                if (column.OptionsColumn.FixedWidth)
                {
                    gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    gridColumn.Resizable = DataGridViewTriState.False;
                }
                if (column.AppearanceCell.TextOptions.HAlignment != HorzAlignment.Default)
                {
                    gridColumn.DefaultCellStyle.Alignment = ToContentAlignment(column.AppearanceCell.TextOptions.HAlignment);
                }
                if (column.AppearanceHeader.TextOptions.HAlignment != HorzAlignment.Default)
                {
                    gridColumn.HeaderCell.Style.Alignment = ToContentAlignment(column.AppearanceHeader.TextOptions.HAlignment);
                }
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                gridColumn.Tag = column;
                gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                _grid.Columns.Add(gridColumn);
            }
            ApplySettings();
        }

        private static DataGridViewContentAlignment ToContentAlignment(HorzAlignment alignment)
        {
            return alignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : alignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        private void ApplySettings()
        {
            if (_grid == null)
            {
                return;
            }
            _grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            _grid.RowHeadersVisible = OptionsView.ShowIndicator;
            _grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            _grid.MultiSelect = OptionsSelection.MultiSelect;
            _grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            _grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            _grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            bool horizontal = OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            bool vertical = OptionsView.ShowVerticalLines != DefaultBoolean.False;
            _grid.CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single
                : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                : vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            _grid.BorderStyle = _borderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            var style = _grid.DefaultCellStyle;
            var row = Appearance.Row;
            if (row.Options.UseFont)
            {
                style.Font = row.Font;
                _grid.RowTemplate.Height = row.Font.Height + 8;
            }
            if (row.Options.UseForeColor)
            {
                style.ForeColor = row.ForeColor;
            }
            if (row.Options.UseBackColor && row.BackColor.A == 255)
            {
                style.BackColor = row.BackColor;
            }
            _grid.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            _grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            var odd = Appearance.OddRow;
            _grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceOddRow && odd.Options.UseBackColor ? odd.BackColor : Color.Empty;
            var selected = Appearance.SelectedRow.Options.UseBackColor ? Appearance.SelectedRow : Appearance.FocusedRow;
            if (selected.Options.UseBackColor)
            {
                style.SelectionBackColor = selected.BackColor;
                style.SelectionForeColor = selected.Options.UseForeColor ? selected.ForeColor : style.ForeColor;
            }
            var header = Appearance.HeaderPanel;
            if (header.Options.UseFont || header.Options.UseForeColor)
            {
                _grid.EnableHeadersVisualStyles = false;
                if (header.Options.UseFont)
                {
                    _grid.ColumnHeadersDefaultCellStyle.Font = header.Font;
                }
                if (header.Options.UseForeColor)
                {
                    _grid.ColumnHeadersDefaultCellStyle.ForeColor = header.ForeColor;
                }
            }
            _grid.Invalidate();
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || _rows[e.RowIndex] < 0)
            {
                return;
            }
            var column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            var value = GetValue(_dataRows[_rows[e.RowIndex]], column);
            e.Value = column.ColumnEdit is RepositoryItemCheckEdit ? value : GetDisplayText(column, value);
            // Mono's grid asks no error texts of a virtual grid, so the cell is given its error
            // when it is drawn.
            var cell = _grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var errorText = GetErrorText(_records[_dataRows[_rows[e.RowIndex]]], column);
            if (cell.ErrorText != errorText)
            {
                cell.ErrorText = errorText;
            }
            // The cell's text is drawn in the colour of its markup (a color tag), else in the row's.
            var color = column.ColumnEdit?.AllowHtmlDraw == DefaultBoolean.True ? HtmlText.GetColor(column.ColumnEdit.GetDisplayText(value)) : Color.Empty;
            if (cell.Style.ForeColor != color)
            {
                cell.Style.ForeColor = color;
                cell.Style.SelectionForeColor = color;
                // Mono's grid took the cell's style before asking its value: the cell is drawn again.
                _grid.InvalidateCell(cell);
            }
        }

        /// <summary>
        /// The error the record reports for the column's field (IDXDataErrorInfo or
        /// IDataErrorInfo), or an empty text.
        /// </summary>
        private static string GetErrorText(object record, GridColumn column)
        {
            if (record is DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo info)
            {
                var error = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
                info.GetPropertyError(column.FieldName, error);
                return error.ErrorText;
            }
            return record is IDataErrorInfo dataErrorInfo && !string.IsNullOrEmpty(column.FieldName) ? dataErrorInfo[column.FieldName] ?? string.Empty : string.Empty;
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || _rows[e.RowIndex] < 0)
            {
                return;
            }
            var column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            int listIndex = _dataRows[_rows[e.RowIndex]];
            var record = _records[listIndex];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, listIndex, record, e.Value, false));
                return;
            }
            var property = _properties.Find(column.FieldName, false);
            if (property != null && !property.IsReadOnly)
            {
                var converter = property.Converter;
                var value = e.Value != null && !property.PropertyType.IsInstanceOfType(e.Value) && converter != null && converter.CanConvertFrom(e.Value.GetType())
                    ? converter.ConvertFrom(e.Value)
                    : e.Value;
                property.SetValue(record, value);
            }
        }

        /// <summary>
        /// A click on a check posts its value at once, as the check edit does.
        /// </summary>
        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_grid.CurrentCell is DataGridViewCheckBoxCell)
            {
                _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Draws a group row across the whole row: its expand sign and "Caption: value", after
        /// CustomDrawGroupRow has had its say.
        /// </summary>
        private void Grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex >= _rows.Count || _rows[e.RowIndex] >= 0)
            {
                return;
            }
            var group = GetGroup(_rows[e.RowIndex]);
            var bounds = e.RowBounds;
            var caption = HtmlText.ToPlain(group.Column.Caption);
            var text = (caption.Length > 0 ? caption + ": " : string.Empty) + GetDisplayText(group.Column, GetValue(_dataRows[group.Start], group.Column));
            var info = new GridGroupRowInfo(group.Handle, group.Level, group.Column, text);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new RowObjectCustomDrawEventArgs(cache, group.Handle, bounds, info, Appearance.GroupRow);
                CustomDrawGroupRow?.Invoke(this, args);
                if (!args.Handled)
                {
                    bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                    var back = selected ? _grid.DefaultCellStyle.SelectionBackColor
                        : Appearance.GroupRow.Options.UseBackColor ? Appearance.GroupRow.BackColor : _grid.DefaultCellStyle.BackColor;
                    e.Graphics.FillRectangle(cache.GetSolidBrush(back), bounds);
                    int x = bounds.X + (_grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0) + group.Level * 16 + 4;
                    if (OptionsView.ShowGroupExpandCollapseButtons)
                    {
                        TextRenderer.DrawText(e.Graphics, group.Expanded ? "\u25BE" : "\u25B8", _grid.Font, new Rectangle(x, bounds.Y, 14, bounds.Height), _grid.ForeColor, TextFormatFlags.VerticalCenter);
                        x += 16;
                    }
                    var font = Appearance.GroupRow.Options.UseFont ? Appearance.GroupRow.Font : _grid.DefaultCellStyle.Font ?? _grid.Font;
                    var color = selected ? _grid.DefaultCellStyle.SelectionForeColor : Appearance.GroupRow.Options.UseForeColor ? Appearance.GroupRow.ForeColor : _grid.ForeColor;
                    TextRenderer.DrawText(e.Graphics, HtmlText.ToPlain(info.GroupText), font, Rectangle.FromLTRB(x, bounds.Top, bounds.Right, bounds.Bottom), color,
                                          TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Lets CustomDrawCell draw a data cell: with the cell's bounds, value, text and colours
        /// (the selection's while the row is selected).
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= _rows.Count || _rows[e.RowIndex] < 0)
            {
                return;
            }
            int handle = _rows[e.RowIndex];
            var column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            var value = GetValue(_dataRows[handle], column);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var appearance = new AppearanceObject
            {
                BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor,
                ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                Font = e.CellStyle.Font ?? _grid.Font,
            };
            appearance.TextOptions.HAlignment = column.AppearanceCell.TextOptions.HAlignment;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new RowCellCustomDrawEventArgs(cache, handle, column, e.CellBounds, value, GetDisplayText(column, value), appearance);
                CustomDrawCell(this, args);
                e.Handled = args.Handled;
            }
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!OptionsCustomization.AllowSort || e.Button != MouseButtons.Left)
            {
                return;
            }
            var column = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
            if (!column.OptionsColumn.AllowSort)
            {
                return;
            }
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // A Ctrl-click sorts the column like a plain click in this stub, whereas in DevExpress
            // it removes that column's sorting.
            if ((Control.ModifierKeys & Keys.Shift) == 0)
            {
                ClearSorting();
            }
            column.SortIndex = column.SortIndex >= 0 ? column.SortIndex : Columns.Count(c => c.SortIndex >= 0);
            column.SortOrder = order;
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || e.Button != MouseButtons.Left)
            {
                return;
            }
            // Mono's grid takes no focus on a click; the arrow keys move the row once it has it.
            _grid.Focus();
            int handle = _rows[e.RowIndex];
            // A single click on a group row toggles the group here and leaves the focused row
            // where it was; DevExpress focuses the group row on a click and expands or collapses
            // it by its button or a double click.
            if (handle < 0)
            {
                var group = GetGroup(handle);
                SetGroupExpanded(handle, !group.Expanded);
            }
            else
            {
                SetFocusedRowHandle(handle);
                GridControl?.OnRowClicked(GetRow(handle));
            }
        }

        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left double click on a data row raises DoubleClick in this stub; DevExpress
            // raises it for a double click anywhere in the view, headers and group rows included.
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || e.Button != MouseButtons.Left || _rows[e.RowIndex] < 0)
            {
                return;
            }
            SetFocusedRowHandle(_rows[e.RowIndex]);
            DoubleClick?.Invoke(this, EventArgs.Empty);
        }

        private void Grid_SizeChanged(object sender, EventArgs e)
        {
            SyncFocusToGrid();
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncingFocus || _grid.CurrentCell == null || _grid.CurrentCell.RowIndex >= _rows.Count)
            {
                return;
            }
            if (!_grid.ContainsFocus && _grid.IsHandleCreated)
            {
                // The DataGridView moves its current cell by itself, to the first row when it is
                // first shown or given a binding context; only the user's moves change the focused
                // row. Put back, the focused row is the selection again, and the view says so.
                _grid.BeginInvoke((Action)(() => { SyncFocusToGrid(); SelectionChanged?.Invoke(this, EventArgs.Empty); }));
                return;
            }
            int handle = _rows[_grid.CurrentCell.RowIndex];
            if (handle != _focusedHandle)
            {
                int old = _focusedHandle;
                _focusedHandle = handle;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, handle));
            }
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (!_syncingFocus)
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private sealed class GroupRow
        {
            public GroupRow(int handle, int level, GridColumn column, int start, int end, int parent, string key)
            {
                Handle = handle;
                Level = level;
                Column = column;
                Start = start;
                End = end;
                Parent = parent;
                Key = key;
            }

            public int Handle { get; }

            public int Level { get; }

            public GridColumn Column { get; }

            public int Start { get; }

            public int End { get; }

            public int Parent { get; }

            public string Key { get; }

            public bool Expanded { get; set; }
        }
    }
}
