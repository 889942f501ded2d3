/*
 * Lists actions in a read-only, single-select grid grouped by resource. The header search box
 * filters rows through the binder, and the header's grid commands track whether groups are
 * collapsed. The constructor only builds columns and wires grid events; the view model is first
 * read in OnLoad, so ViewModel must be assigned before the control loads. Loading binds the grid
 * and the add and edit buttons to the view model and subscribes to ActionCreated, so that a newly
 * created action's row is expanded, focused and scrolled into view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public partial class ActionsView : ViewBase, IView
    {
        public ActionsView()
        {
            InitializeComponent();

            _gridView.DefaultUi();
            _gridView.DefaultGroupUi();
            _addButton.Image = Garvanex.Images.icon_16_add;

            Header.SearchControl.SearchTextChanged += _searchControl_SearchTextChanged;

            // Three columns are built: resource HTML drawn with images and searched as plain text,
            // an unbound 32-pixel fixed-width column left out of search, and the action title,
            // sorted by display text with the shared default string comparer.
            GridViewBinder = new GridViewBinder(_gridView);
            GridViewBinder
                .SetDefaultRowVisibility()
                .AddColumn(c => c.NewColumn<ActionGridItem, string>(
                        GridColumnType.Picker,
                        resources.ActionsView_ActionsView_ResourceColumn_Caption, 200, 
                        x => x.ResourceHtml)
                    .AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                    .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter))
                .AddColumn(c => c.NewColumn(GridColumnType.Picker, string.Empty, 32, 
                        UnboundColumnType.String)
                        .SetFixedWidth()
                        .Search(false))
                .AddColumn(c => c.NewColumn<ActionGridItem, string>(GridColumnType.String, 
                        resources.ActionsView_ActionsView_ActionColumn_Caption, 100,
                        x => x.DisplayTitleHtml)
                    .AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                    .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                ;
            _gridView
                .ColumnAutoWidth(true)
                .RowAutoHeight()
                .SingleSelect()
                .Readonly()
                .SetHtmlImages(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                .CapitalizeColumnCaptions();
            _gridView.DrawGroupLines = true;
            _gridView.RowColoringMode = Garvanex.Controls.Grids.CustomGrid.RowColoringMode.RowColorSet;

            GridViewHandler = new GridViewHandler(_gridView);

            // The resource column is the only group level, and its Custom sort mode hands the
            // ordering of groups to _gridView_CustomColumnGroup below.
            GridViewBinder.GetColumn<ActionGridItem, string>(x => x.ResourceHtml)
                .GroupIndex = 0;
            GridViewBinder.GetColumn<ActionGridItem, string>(x => x.ResourceHtml)
                .SortMode = ColumnSortMode.Custom;
            GridViewBinder.GetColumn<ActionGridItem, string>(x => x.DisplayTitleHtml)
                .SortOrder =  ColumnSortOrder.Ascending;

            _gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;

            _gridView.CustomDrawGroupRow += _gridView_CustomDrawGroupRow;
            _gridView.EndGrouping += _gridView_EndGrouping;
            _gridView.CustomColumnGroup += _gridView_CustomColumnGroup;
            _gridView.OptionsBehavior.KeepGroupExpandedOnSorting = true;
            _gridView.OptionsBehavior.AutoExpandAllGroups = false;
            _gridView.OptionsBehavior.KeepFocusedRowOnUpdate = true;
            _grid.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.True;
            _gridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            _gridView.OptionsBehavior.SmartVertScrollBar = false;

            Header.GridCommands = new GridViewCommands(_gridView);
        }

        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;

        public ActionsViewModel ViewModel { get; set; }
        /// <summary>
        /// The setter discards the value, so the view model can only be assigned through the typed
        /// ViewModel property.
        /// </summary>
        object IView.ViewModel { get => ViewModel; set { } }

        public void FocusItem(ActionGridItem gridItem)
        {
            GridViewHandler.SetFocusedItem(gridItem);
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BindViewModel();
        }

        /// <summary>
        /// Group values are compared as strings, and ties are broken by ResourceId, so two
        /// resources with identical text still form separate groups. For example, text "Cam" with
        /// id 3 against "Cam" with id 7 gives -1 rather than 0, which keeps the two groups apart.
        /// </summary>
        void _gridView_CustomColumnGroup(object sender, CustomColumnSortEventArgs e)
        {
            var result = Comparer<string>.Default.Compare((string)e.Value1, (string)e.Value2);
            if (result == 0)
                result = Comparer<int>.Default.Compare(((ActionGridItem)e.RowObject1).ResourceId, 
                    ((ActionGridItem)e.RowObject2).ResourceId);
            e.Result = result;
            e.Handled = true;
        }

        /// <summary>
        /// Only rows grouped on the resource column get their group text replaced with the raw
        /// group value; group rows for any other column keep the grid's default text.
        /// </summary>
        void _gridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            var gv = (GridView)sender;
            var gridGroupRowInfo = (GridGroupRowInfo)e.Info;
            if (gridGroupRowInfo.Column.FieldName == nameof(ActionGridItem.ResourceHtml))
            {
                gridGroupRowInfo.GroupText = gv.GetGroupRowValue(e.RowHandle, gridGroupRowInfo.Column).ToString();
            }
        }

        /// <summary>
        /// AutoExpandAllGroups is off, so after each regrouping the groups are expanded again
        /// unless the header commands report a collapsed state.
        /// </summary>
        void _gridView_EndGrouping(object sender, EventArgs e)
        {
            if (!Header.GridCommands.IsCollapsed)
                _gridView.ExpandAllGroups();
        }

        private void _searchControl_SearchTextChanged(object sender, Controls.Controls.SearchTextChangedEventArgs e)
        {
            GridViewBinder.SetSearchString(e.SearchString);
        }

        /// <summary>
        /// ViewModel is dereferenced without a check here, so it must be set by the time OnLoad
        /// runs.
        /// </summary>
        private void BindViewModel()
        {
            GridViewHandler.DataSource = ViewModel;
            _grid.DataSource = ViewModel.Items;

            this.ControlBindings.AddCommandBinding(_addButton, (ViewModel.CreateActionCommand), BindingOptions.ExecuteOnceResetUnlessDefined);
            this.ControlBindings.AddCommandBinding(_editButton, (ViewModel.EditActionCommand), BindingOptions.ExecuteOnceResetUnlessDefined);

            ViewModel.ActionCreated += ViewModel_ActionCreated;

            _gridView.ExpandAllGroups();
        }

        /// <summary>
        /// The handler ignores which row was double-clicked and runs the parent view model's
        /// add-action command with a null parameter.
        /// </summary>
        void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            ViewModel.ParentViewModel.AddActionCommand.Execute(null);
        }

        /// <summary>
        /// An action can appear in several rows, one per resource. The loop scans the row handles
        /// from 0 upward and keeps the first match as a fallback. A match in the current item's
        /// resource replaces that fallback and stops the scan. For example, with matches at handle
        /// 2 (resource 5) and handle 6 (resource 9), and the current item's resource being 9, the
        /// result is 6. When Current is null, no ResourceId can equal the null value, so the first
        /// match is used.
        /// </summary>
        void ViewModel_ActionCreated(object sender, CsObjectEventEventArgs<CentralServer.Action> e)
        {
            var foundRowHandle = -1;
            var currentResourceId = ViewModel.Current?.ResourceId;
            for (int rowHandle = 0; _gridView.IsValidRowHandle(rowHandle); rowHandle++)
            {
                if (_gridView.GetRow(rowHandle) is ActionGridItem row
                    && row.Item.Id == e.CsObject.Id)
                {
                    if (foundRowHandle == -1)
                        foundRowHandle = rowHandle;
                    if (row.ResourceId == currentResourceId)
                    {
                        foundRowHandle = rowHandle;
                        break;
                    }
                }
            }
            // When no row holds the new action, nothing changes. Otherwise the parent group is
            // expanded first, so the row is reachable before it is focused and scrolled into view.
            if (foundRowHandle != -1)
            {
                var groupRowHandle = _gridView.GetParentRowHandle(foundRowHandle);
                _gridView.ExpandGroupRow(groupRowHandle);
                _gridView.FocusedRowHandle = foundRowHandle;
                _gridView.MakeRowVisible(foundRowHandle);
            }
        }
    }
}
