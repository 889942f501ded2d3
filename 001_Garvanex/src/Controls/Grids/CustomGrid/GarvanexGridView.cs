using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// How the rows of a program grid are coloured: every second row lighter, or all rows in the
    /// view's row colour.
    /// </summary>
    public enum RowColoringMode
    {
        RowColorSet,
        OddEven,
    }

    /// <summary>
    /// The text of a group row, which a handler may change.
    /// </summary>
    public class GroupRowDisplayTextEventArgs : EventArgs
    {
        public GroupRowDisplayTextEventArgs(int rowHandle, GridColumn column, string text)
        {
            RowHandle = rowHandle;
            Column = column;
            Text = text;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public string Text { get; set; }
    }

    /// <summary>
    /// The program's grid view: its looks are set in a chain (DefaultUi().SingleSelect()...), a
    /// group row's text can be changed (CalculatingGroupRowDisplayText), rows can be coloured
    /// odd and even, and a double-clicked row is reported (RowDoubleClicked).
    /// </summary>
    public class GarvanexGridView : GridView
    {
        private static readonly Color OddRowColor = Color.FromArgb(246, 248, 250);
        private RowColoringMode _rowColoringMode;

        public GarvanexGridView()
        {
            CustomDrawGroupRow += OnCustomDrawGroupRow;
            DoubleClick += OnDoubleClick;
        }

        /// <summary>
        /// Asks for the text of a group row before it is drawn.
        /// </summary>
        public event EventHandler<GroupRowDisplayTextEventArgs> CalculatingGroupRowDisplayText;

        public event EventHandler<RowDoubleClickedEventArgs> RowDoubleClicked;

        public RowColoringMode RowColoringMode
        {
            get { return _rowColoringMode; }
            set
            {
                _rowColoringMode = value;
                Appearance.OddRow.BackColor = OddRowColor;
                OptionsView.EnableAppearanceOddRow = value == RowColoringMode.OddEven;
            }
        }

        /// <summary>
        /// Whether group rows are drawn with a line under them; the stand-in grid draws group
        /// rows plain.
        /// </summary>
        [DefaultValue(false)]
        public bool DrawGroupLines { get; set; }

        /// <summary>
        /// Whether a click on a group row whose rows are not selected selects the group row.
        /// The stand-in grid selects group rows as any other row.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowGroupSelectionWhenNoChildrenSelected { get; set; } = true;

        /// <summary>
        /// The colour of the row under the mouse, while IsHotTrackEnabled; empty keeps the row's
        /// colour. The stand-in grid does not track the mouse.
        /// </summary>
        public Color HotTrackBackColor { get; set; }

        public bool IsHotTrackEnabled { get; set; }

        public bool IsGroupHotTrackEnabled { get; set; }

        /// <summary>
        /// The smallest and largest row heights for auto height rows; 0 for no limit.
        /// </summary>
        public int MinRowHeight { get; set; }

        public int MaxRowHeight { get; set; }

        /// <summary>
        /// The text shown in an empty grid.
        /// </summary>
        [Localizable(true)]
        public string NoDataText { get; set; }

        /// <summary>
        /// The column typing in the grid searches in; null for none.
        /// </summary>
        public GridColumn QuickSearchGridColumn { get; set; }

        /// <summary>
        /// The program's grid: columns neither moved, filtered nor grouped by the user, no
        /// group panel, indicator or grid lines, no focused cell.
        /// </summary>
        public GarvanexGridView DefaultUi()
        {
            OptionsCustomization.AllowColumnMoving = false;
            OptionsCustomization.AllowFilter = false;
            OptionsCustomization.AllowGroup = false;
            OptionsCustomization.AllowQuickHideColumns = false;
            OptionsDetail.EnableMasterViewMode = false;
            OptionsFilter.AllowFilterEditor = false;
            OptionsFind.AllowFindPanel = false;
            OptionsNavigation.UseTabKey = false;
            OptionsSelection.EnableAppearanceFocusedCell = false;
            OptionsSelection.EnableAppearanceHideSelection = false;
            OptionsView.ShowGroupPanel = false;
            OptionsView.ShowIndicator = false;
            OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            OptionsView.ShowVerticalLines = DefaultBoolean.False;
            BorderStyle = BorderStyles.NoBorder;
            return this;
        }

        /// <summary>
        /// Group rows without expand buttons, all groups expanded.
        /// </summary>
        public GarvanexGridView DefaultGroupUi()
        {
            OptionsView.ShowGroupExpandCollapseButtons = false;
            OptionsBehavior.AutoExpandAllGroups = true;
            return this;
        }

        public GarvanexGridView SingleSelect()
        {
            OptionsSelection.MultiSelect = false;
            return this;
        }

        public GarvanexGridView MultiSelect()
        {
            OptionsSelection.MultiSelect = true;
            return this;
        }

        public GarvanexGridView Readonly()
        {
            OptionsBehavior.Editable = false;
            OptionsBehavior.ReadOnly = true;
            return this;
        }

        public GarvanexGridView ColumnAutoWidth(bool value = true)
        {
            OptionsView.ColumnAutoWidth = value;
            return this;
        }

        /// <summary>
        /// Rows as tall as their wrapped texts.
        /// </summary>
        public GarvanexGridView RowAutoHeight()
        {
            OptionsView.RowAutoHeight = true;
            return this;
        }

        /// <summary>
        /// The images that the image tags of the columns' HTML texts name.
        /// </summary>
        public GarvanexGridView SetHtmlImages(ImageCollection images)
        {
            HtmlImages = images;
            return this;
        }

        public object HtmlImages { get; private set; }

        public GarvanexGridView CapitalizeColumnCaptions()
        {
            foreach (var column in Columns)
            {
                column.Caption = column.Caption?.ToUpper();
            }
            return this;
        }

        /// <summary>
        /// Focuses the first row (in the order shown) whose record reports, for itself or for a
        /// shown column, an error of the kind; returns whether there was one.
        /// </summary>
        public bool FocusOnFirstError(ErrorType errorType)
        {
            for (int index = 0; index < DataRowCount; index++)
            {
                if (GetRow(index) is IDXDataErrorInfo record && HasError(record, errorType))
                {
                    FocusedRowHandle = index;
                    MakeRowVisible(index);
                    return true;
                }
            }
            return false;
        }

        private bool HasError(IDXDataErrorInfo record, ErrorType errorType)
        {
            var info = new ErrorInfo();
            record.GetError(info);
            if (info.ErrorType == errorType && info.ErrorText.Length > 0)
            {
                return true;
            }
            foreach (var column in Columns.Where(c => c.Visible && c.FieldName.Length > 0))
            {
                info = new ErrorInfo();
                record.GetPropertyError(column.FieldName, info);
                if (info.ErrorType == errorType && info.ErrorText.Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private void OnCustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            if (e.Info is GridGroupRowInfo info)
            {
                var args = new GroupRowDisplayTextEventArgs(e.RowHandle, info.Column, info.GroupText);
                CalculatingGroupRowDisplayText?.Invoke(this, args);
                info.GroupText = args.Text;
            }
        }

        private void OnDoubleClick(object sender, EventArgs e)
        {
            RowDoubleClicked?.Invoke(this, new RowDoubleClickedEventArgs(FocusedRowHandle, GetRow(FocusedRowHandle)));
        }
    }
}
