// Stand-in for the DevExpress grid-view helpers (DevExpress can't be had here): the view base, options,
// appearances, event arguments and view info of a grid view.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view of a grid control's data.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value)
                {
                    return;
                }
                var old = _gridControl;
                _gridControl = value;
                OnGridControlChanged(old);
            }
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        public abstract BaseViewInfo GetViewInfo();

        protected abstract void OnGridControlChanged(GridControl old);

        internal abstract void OnDataSourceChanged();
    }

    /// <summary>
    /// Compares two rows of a column with SortMode Custom (for sorting, or for grouping where 0
    /// means the same group). A handler sets Result and Handled.
    /// </summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, object rowObject1, object rowObject2,
                                         int listSourceRowIndex1, int listSourceRowIndex2)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
            RowObject1 = rowObject1;
            RowObject2 = rowObject2;
            ListSourceRowIndex1 = listSourceRowIndex1;
            ListSourceRowIndex2 = listSourceRowIndex2;
        }

        public GridColumn Column { get; }

        public object Value1 { get; }

        public object Value2 { get; }

        public object RowObject1 { get; }

        public object RowObject2 { get; }

        public int ListSourceRowIndex1 { get; }

        public int ListSourceRowIndex2 { get; }

        public int Result { get; set; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// Asks for (IsGetData) or hands over the value of an unbound column for a record.
    /// </summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }

        public int ListSourceRowIndex { get; }

        public object Row { get; }

        public object Value { get; set; }

        public bool IsGetData { get; }

        public bool IsSetData => !IsGetData;
    }

    /// <summary>
    /// Whether the record at ListSourceRow is shown: a handler sets Visible and Handled.
    /// </summary>
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow)
        {
            ListSourceRow = listSourceRow;
        }

        public int ListSourceRow { get; }

        public bool Visible { get; set; } = true;

        public bool Handled { get; set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }

        public int FocusedRowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A data cell being drawn: its bounds, value, text and look. A handler that draws the cell
    /// itself sets Handled; else the grid draws it.
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, int rowHandle, GridColumn column, Rectangle bounds, object cellValue, string displayText,
                                          AppearanceObject appearance)
        {
            Cache = cache;
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
            CellValue = cellValue;
            DisplayText = displayText;
            Appearance = appearance;
        }

        public GraphicsCache Cache { get; }

        public Graphics Graphics => Cache.Graphics;

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public Rectangle Bounds { get; }

        public object CellValue { get; }

        public string DisplayText { get; }

        public AppearanceObject Appearance { get; }

        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public abstract class BaseViewInfo
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewInfo : BaseViewInfo
    {
        private readonly GridView _view;

        internal GridViewInfo(GridView view)
        {
            _view = view;
        }

        /// <summary>
        /// The height the view needs to show all its rows (with the header), at most the height of
        /// the bounds.
        /// </summary>
        public int CalcRealViewHeight(Rectangle bounds)
        {
            return Math.Min(bounds.Height, _view.CalcContentHeight());
        }
    }

    /// <summary>
    /// A group row being drawn; a CustomDrawGroupRow handler may change GroupText.
    /// </summary>
    public class GridGroupRowInfo
    {
        internal GridGroupRowInfo(int rowHandle, int level, GridColumn column, string groupText)
        {
            RowHandle = rowHandle;
            Level = level;
            Column = column;
            GroupText = groupText;
        }

        public int RowHandle { get; }

        public int Level { get; }

        public GridColumn Column { get; }

        public string GroupText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances : BaseAppearanceCollection
    {
        public GridViewAppearances()
        {
            FocusedRow = CreateAppearance();
            GroupRow = CreateAppearance();
            HeaderPanel = CreateAppearance();
            HideSelectionRow = CreateAppearance();
            OddRow = CreateAppearance();
            Row = CreateAppearance();
            SelectedRow = CreateAppearance();
        }

        public AppearanceObject FocusedRow { get; }

        public AppearanceObject GroupRow { get; }

        public AppearanceObject HeaderPanel { get; }

        public AppearanceObject HideSelectionRow { get; }

        /// <summary>
        /// The look of every second row, while OptionsView.EnableAppearanceOddRow is set.
        /// </summary>
        public AppearanceObject OddRow { get; }

        public AppearanceObject Row { get; }

        public AppearanceObject SelectedRow { get; }
    }

    public class GridOptionsBase
    {
        internal event EventHandler Changed;

        protected void Set<T>(ref T field, T value)
        {
            if (!Equals(field, value))
            {
                field = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class GridOptionsBehavior : GridOptionsBase
    {
        private bool _editable = true, _readOnly, _autoExpandAllGroups;

        /// <summary>
        /// Whether cells can be edited in place (never while ReadOnly).
        /// </summary>
        public bool Editable { get => _editable; set => Set(ref _editable, value); }

        public bool ReadOnly { get => _readOnly; set => Set(ref _readOnly, value); }

        /// <summary>
        /// Whether group rows are built expanded.
        /// </summary>
        public bool AutoExpandAllGroups { get => _autoExpandAllGroups; set => Set(ref _autoExpandAllGroups, value); }

        public DefaultBoolean AllowFixedGroups { get; set; } = DefaultBoolean.Default;

        public bool KeepFocusedRowOnUpdate { get; set; } = true;

        public bool KeepGroupExpandedOnSorting { get; set; } = true;

        public bool SmartVertScrollBar { get; set; } = true;
    }

    public class GridOptionsCustomization : GridOptionsBase
    {
        private bool _allowSort = true, _allowColumnMoving = true, _allowColumnResizing = true;

        /// <summary>
        /// Whether a header click sorts by the column (Shift adds it to the sort).
        /// </summary>
        public bool AllowSort { get => _allowSort; set => Set(ref _allowSort, value); }

        public bool AllowColumnMoving { get => _allowColumnMoving; set => Set(ref _allowColumnMoving, value); }

        public bool AllowColumnResizing { get => _allowColumnResizing; set => Set(ref _allowColumnResizing, value); }

        public bool AllowFilter { get; set; } = true;

        public bool AllowGroup { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class GridOptionsView : GridOptionsBase
    {
        private bool _showColumnHeaders = true, _showIndicator = true, _showGroupExpandCollapseButtons = true, _columnAutoWidth = true, _enableAppearanceOddRow, _rowAutoHeight;
        private DefaultBoolean _showHorizontalLines = DefaultBoolean.Default, _showVerticalLines = DefaultBoolean.Default;

        public bool ShowColumnHeaders { get => _showColumnHeaders; set => Set(ref _showColumnHeaders, value); }

        public bool ShowIndicator { get => _showIndicator; set => Set(ref _showIndicator, value); }

        public bool ShowGroupExpandCollapseButtons { get => _showGroupExpandCollapseButtons; set => Set(ref _showGroupExpandCollapseButtons, value); }

        /// <summary>
        /// Whether the columns are stretched to fill the grid's width.
        /// </summary>
        public bool ColumnAutoWidth { get => _columnAutoWidth; set => Set(ref _columnAutoWidth, value); }

        public DefaultBoolean ShowHorizontalLines { get => _showHorizontalLines; set => Set(ref _showHorizontalLines, value); }

        public DefaultBoolean ShowVerticalLines { get => _showVerticalLines; set => Set(ref _showVerticalLines, value); }

        /// <summary>
        /// Whether the panel to drag grouping columns to is shown; the stand-in has none.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;

        public bool EnableAppearanceOddRow { get => _enableAppearanceOddRow; set => Set(ref _enableAppearanceOddRow, value); }

        /// <summary>
        /// Rows as tall as their wrapped texts.
        /// </summary>
        public bool RowAutoHeight { get => _rowAutoHeight; set => Set(ref _rowAutoHeight, value); }
    }

    public class GridOptionsSelection : GridOptionsBase
    {
        private bool _multiSelect;

        public bool MultiSelect { get => _multiSelect; set => Set(ref _multiSelect, value); }

        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
    }

    /// <summary>
    /// A row being drawn; for a group row Info is its GridGroupRowInfo. A handler that draws the
    /// row itself sets Handled.
    /// </summary>
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, int rowHandle, Rectangle bounds, object info, AppearanceObject appearance)
        {
            Cache = cache;
            RowHandle = rowHandle;
            Bounds = bounds;
            Info = info;
            Appearance = appearance;
        }

        public GraphicsCache Cache { get; }

        public Graphics Graphics => Cache.Graphics;

        public int RowHandle { get; }

        public Rectangle Bounds { get; }

        public object Info { get; }

        public AppearanceObject Appearance { get; }

        public bool Handled { get; set; }
    }
}
