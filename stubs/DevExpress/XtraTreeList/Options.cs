// Stand-in for the DevExpress tree-list options (DevExpress can't be had here): each change raises
// PropertyChanged, on which the tree list lays itself out and repaints.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public abstract class TreeListOptionsBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    public class TreeListOptionsBehavior : TreeListOptionsBase
    {
        private bool _allowCopyToClipboard = true, _allowIndeterminateCheckState, _allowRecursiveNodeChecking, _allowExpandOnDblClick = true;
        private bool _autoPopulateColumns = true, _copyToClipboardWithColumnHeaders = true, _editable = true, _enableFiltering;
        private bool _keepSelectedOnClick = true, _populateServiceColumns, _readOnly;

        /// <summary>
        /// Whether Ctrl+C copies the selected rows' cell texts, tab-separated.
        /// </summary>
        public bool AllowCopyToClipboard { get => _allowCopyToClipboard; set => Set(ref _allowCopyToClipboard, value); }

        public bool AllowIndeterminateCheckState { get => _allowIndeterminateCheckState; set => Set(ref _allowIndeterminateCheckState, value); }

        /// <summary>
        /// Whether checking a node in the check box checks its children and updates its parents.
        /// </summary>
        public bool AllowRecursiveNodeChecking { get => _allowRecursiveNodeChecking; set => Set(ref _allowRecursiveNodeChecking, value); }

        public bool AllowExpandOnDblClick { get => _allowExpandOnDblClick; set => Set(ref _allowExpandOnDblClick, value); }

        /// <summary>
        /// Whether binding a data source with no columns creates a column for each field.
        /// </summary>
        public bool AutoPopulateColumns { get => _autoPopulateColumns; set => Set(ref _autoPopulateColumns, value); }

        public bool CopyToClipboardWithColumnHeaders { get => _copyToClipboardWithColumnHeaders; set => Set(ref _copyToClipboardWithColumnHeaders, value); }

        public bool Editable { get => _editable; set => Set(ref _editable, value); }

        /// <summary>
        /// Whether FilterNodes and data changes run FilterNode over the nodes.
        /// </summary>
        public bool EnableFiltering { get => _enableFiltering; set => Set(ref _enableFiltering, value); }

        /// <summary>
        /// With multi-select, whether a plain click on a selected row keeps the other selected rows.
        /// </summary>
        public bool KeepSelectedOnClick { get => _keepSelectedOnClick; set => Set(ref _keepSelectedOnClick, value); }

        /// <summary>
        /// Whether auto-populated columns include the key and parent fields.
        /// </summary>
        public bool PopulateServiceColumns { get => _populateServiceColumns; set => Set(ref _populateServiceColumns, value); }

        public bool ReadOnly { get => _readOnly; set => Set(ref _readOnly, value); }
    }

    public class TreeListOptionsCustomization : TreeListOptionsBase
    {
        private bool _allowBandMoving = true, _allowBandResizing = true, _allowColumnMoving = true, _allowColumnResizing = true;
        private bool _allowQuickHideColumns = true, _showBandsInCustomizationForm = true;

        public bool AllowBandMoving { get => _allowBandMoving; set => Set(ref _allowBandMoving, value); }

        public bool AllowBandResizing { get => _allowBandResizing; set => Set(ref _allowBandResizing, value); }

        public bool AllowColumnMoving { get => _allowColumnMoving; set => Set(ref _allowColumnMoving, value); }

        public bool AllowColumnResizing { get => _allowColumnResizing; set => Set(ref _allowColumnResizing, value); }

        public bool AllowQuickHideColumns { get => _allowQuickHideColumns; set => Set(ref _allowQuickHideColumns, value); }

        public bool ShowBandsInCustomizationForm { get => _showBandsInCustomizationForm; set => Set(ref _showBandsInCustomizationForm, value); }
    }

    public class TreeListOptionsFilter : TreeListOptionsBase
    {
        private bool _allowFilterEditor = true, _showAllValuesInCheckedFilterPopup = true;
        private FilterMode _filterMode;

        public bool AllowFilterEditor { get => _allowFilterEditor; set => Set(ref _allowFilterEditor, value); }

        /// <summary>
        /// Smart keeps the parents of a node that stays visible; the other modes hide the children of
        /// a hidden node with it.
        /// </summary>
        public FilterMode FilterMode { get => _filterMode; set => Set(ref _filterMode, value); }

        public bool ShowAllValuesInCheckedFilterPopup { get => _showAllValuesInCheckedFilterPopup; set => Set(ref _showAllValuesInCheckedFilterPopup, value); }
    }

    public class TreeListOptionsLayout : TreeListOptionsBase
    {
        private bool _addNewColumns = true;

        public bool AddNewColumns { get => _addNewColumns; set => Set(ref _addNewColumns, value); }
    }

    public class TreeListOptionsMenu : TreeListOptionsBase
    {
        private bool _enableColumnMenu = true, _enableFooterMenu = true, _showAutoFilterRowItem = true;

        public bool EnableColumnMenu { get => _enableColumnMenu; set => Set(ref _enableColumnMenu, value); }

        public bool EnableFooterMenu { get => _enableFooterMenu; set => Set(ref _enableFooterMenu, value); }

        public bool ShowAutoFilterRowItem { get => _showAutoFilterRowItem; set => Set(ref _showAutoFilterRowItem, value); }
    }

    public class TreeListOptionsNavigation : TreeListOptionsBase
    {
        private bool _autoMoveRowFocus, _useTabKey;

        public bool AutoMoveRowFocus { get => _autoMoveRowFocus; set => Set(ref _autoMoveRowFocus, value); }

        /// <summary>
        /// Whether Tab and Shift+Tab move the focus to the next and previous row.
        /// </summary>
        public bool UseTabKey { get => _useTabKey; set => Set(ref _useTabKey, value); }
    }

    public class TreeListOptionsSelection : TreeListOptionsBase
    {
        private bool _enableAppearanceFocusedCell = true, _enableAppearanceFocusedRow = true, _multiSelect;

        public bool EnableAppearanceFocusedCell { get => _enableAppearanceFocusedCell; set => Set(ref _enableAppearanceFocusedCell, value); }

        /// <summary>
        /// Whether the focused row is painted with Appearance.FocusedRow.
        /// </summary>
        public bool EnableAppearanceFocusedRow { get => _enableAppearanceFocusedRow; set => Set(ref _enableAppearanceFocusedRow, value); }

        /// <summary>
        /// Whether Ctrl and Shift clicks select several rows; without it the focused row is the
        /// selection.
        /// </summary>
        public bool MultiSelect { get => _multiSelect; set => Set(ref _multiSelect, value); }
    }

    public class TreeListOptionsView : TreeListOptionsBase
    {
        private bool _allowGlyphSkinning, _allowHtmlDrawHeaders, _autoWidth = true, _showButtons = true, _showCheckBoxes, _showColumns = true;
        private bool _showHorzLines = true, _showIndentAsRowStyle, _showIndicator = true, _showVertLines = true;
        private DrawFocusRectStyle _focusRectStyle = DrawFocusRectStyle.CellFocus;
        private DefaultBoolean _showBandsMode = DefaultBoolean.Default;
        private ShowFilterPanelMode _showFilterPanelMode;

        public bool AllowGlyphSkinning { get => _allowGlyphSkinning; set => Set(ref _allowGlyphSkinning, value); }

        /// <summary>
        /// Whether header captions hold HTML tags; the stand-in draws them without the tags.
        /// </summary>
        public bool AllowHtmlDrawHeaders { get => _allowHtmlDrawHeaders; set => Set(ref _allowHtmlDrawHeaders, value); }

        /// <summary>
        /// Whether the columns are stretched to fill the width of the control.
        /// </summary>
        public bool AutoWidth { get => _autoWidth; set => Set(ref _autoWidth, value); }

        public DrawFocusRectStyle FocusRectStyle { get => _focusRectStyle; set => Set(ref _focusRectStyle, value); }

        public DefaultBoolean ShowBandsMode { get => _showBandsMode; set => Set(ref _showBandsMode, value); }

        /// <summary>
        /// Whether nodes with children show an expand button.
        /// </summary>
        public bool ShowButtons { get => _showButtons; set => Set(ref _showButtons, value); }

        /// <summary>
        /// Whether each node shows a check box for its CheckState.
        /// </summary>
        public bool ShowCheckBoxes { get => _showCheckBoxes; set => Set(ref _showCheckBoxes, value); }

        /// <summary>
        /// Whether the column headers are shown.
        /// </summary>
        public bool ShowColumns { get => _showColumns; set => Set(ref _showColumns, value); }

        public ShowFilterPanelMode ShowFilterPanelMode { get => _showFilterPanelMode; set => Set(ref _showFilterPanelMode, value); }

        public bool ShowHorzLines { get => _showHorzLines; set => Set(ref _showHorzLines, value); }

        /// <summary>
        /// Whether the indent of a row is painted with the row's background.
        /// </summary>
        public bool ShowIndentAsRowStyle { get => _showIndentAsRowStyle; set => Set(ref _showIndentAsRowStyle, value); }

        /// <summary>
        /// Whether a narrow indicator column marks the focused row at the left.
        /// </summary>
        public bool ShowIndicator { get => _showIndicator; set => Set(ref _showIndicator, value); }

        public bool ShowVertLines { get => _showVertLines; set => Set(ref _showVertLines, value); }
    }
}
