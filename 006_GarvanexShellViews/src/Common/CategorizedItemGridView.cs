/*
 * Sets up a read-only, single-select grid that lists CategorizedItemGridItem rows grouped under
 * their category's HTML caption, with column headers hidden. The constructor declares three
 * columns and then subscribes two handlers. The custom-sort handler places items that have a null
 * Category after items that have one. The group-row handler labels each group with its caption and
 * an item count taken from the view model, so ViewModel must be a
 * GridSelectorViewModelBase<CategorizedItemGridItem> whenever group text is calculated.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Garvanex.Shell.Views.Common
{
    public class CategorizedItemGridView : GridSelectorViewBase
    {
        #region Constructors
        
        public CategorizedItemGridView()
        {
            _gridView.DefaultUi();
            _gridView.DefaultGroupUi();

            // The category column is 200 wide, drawn as HTML with the 16-pixel images and searched
            // as plain text. Its Custom sort mode routes ordering through
            // _gridView_CustomColumnSort.
            GridViewBinder.AddColumn(
                c => c.NewColumn<CategorizedItemGridItem, string>(GridColumnType.Fixed, string.Empty, 200,
                                                                  x => x.CategoryHtmlText)
                      .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                      .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
                      .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom));

            // A narrow unbound 32-pixel column with a fixed width, left out of search.
            GridViewBinder.AddColumn(
                c => c.NewColumn(GridColumnType.Unbound, string.Empty, 32, UnboundColumnType.String)
                      .SetFixedWidth()
                      .Search(false)
                      .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom));


            // The title column sorts by its display text rather than through the custom handler.
            GridViewBinder.AddColumn(
                c => c.NewColumn<CategorizedItemGridItem, string>(GridColumnType.Unbound, Resources.TitleColumn_Caption, 200,
                                                                  x => x.Text)
                      .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                      .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
                      .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));

            _gridView.ColumnAutoWidth()
                    .RowAutoHeight()
                    .SingleSelect()
                    .Readonly()
                    .SetHtmlImages(UiGlobals.ImageStore16.ImageCollection)
                    .CapitalizeColumnCaptions();

            // Headers are hidden, so the group rows are the only place the category caption
            // appears.
            _gridView.OptionsView.ShowColumnHeaders = false;

            // Group index 0 makes the category caption the only grouping level.
            GridViewBinder.GetColumn<CategorizedItemGridItem, string>(x => x.CategoryHtmlText).GroupIndex = 0;
            GridViewBinder.GetColumn<CategorizedItemGridItem, string>(x => x.CategoryHtmlText).SortMode = ColumnSortMode.Custom;
            _gridView.CalculatingGroupRowDisplayText += _gridView_CalculatingGroupRowDisplayText;


            _gridView.DrawGroupLines = true;
            _gridView.RowColoringMode = RowColoringMode.OddEven;
            _gridView.CustomColumnSort += _gridView_CustomColumnSort;
        }

        /// <summary>
        /// Decides the order only when exactly one of the two rows has a null Category, putting the
        /// null one last. For example, a row with a null Category compared with a row whose
        /// Category is set gives Result 1, so it sorts after. When both are null or both are set,
        /// Handled stays false and the grid compares the values itself.
        /// </summary>
        private void _gridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // The field name must match the CategoryHtmlText property name, or this handler never
            // applies.
            if (e.Column.FieldName == "CategoryHtmlText")
            {
                var o1 = ((CategorizedItemGridItem) e.RowObject1).Category;
                var o2 = ((CategorizedItemGridItem) e.RowObject2).Category;

                if (o1 == null && o2 != null) { e.Result = 1; e.Handled = true; }
                else if (o1 != null && o2 == null) { e.Result = -1; e.Handled = true; }
            }
        }

        /// <summary>
        /// Builds a group row's text as the group value followed by a count in parentheses. A null
        /// row leaves the text unchanged.
        /// </summary>
        private void _gridView_CalculatingGroupRowDisplayText(object sender, GroupRowDisplayTextEventArgs e)
        {
            var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            var vm = ((GridSelectorViewModelBase<CategorizedItemGridItem>)ViewModel);
            var row = (CategorizedItemGridItem)gridView.GetRow(e.RowHandle);
            if (row != null)
            {
                // The count covers every item in vm.Items, not only the rows the grid currently
                // shows. Equals treats two null categories as equal, so three items in category X
                // give "X (3)".
                var count = vm.Items.Count(x => Equals(x.Category, row.Category));
                e.Text = $"{gridView.GetGroupRowValue(e.RowHandle, e.Column)} ({count})";
            }
        }

        #endregion //Constructors
    }
}
