/*
 * Shows IndicatorStatesTableItem rows in a read-only, single-select grid with an icon column and a
 * title column. The constructor defines the columns, the row visibility filter, the selection mode
 * and the disabled sorting. Binding points the grid at the view model's Items and hands the view
 * model to GridViewHandler. Unbinding detaches both and clears the control bindings.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public partial class IndicatorStatesTableView : GarvanexXtraView
    {
        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;

        private DevExpress.XtraGrid.Columns.GridColumn _iconColumn;

        public IndicatorStatesTableView()
        {
            InitializeComponent();

            _gridView.DefaultUi();

            //bind columns
            GridViewBinder = new GridViewBinder(_gridView);
            // Rows whose IsVisible is false are hidden rather than removed. The columns are a
            // filler, then a fixed 32-wide icon column drawn as HTML from the 16-pixel image
            // collection and excluded from search, then a 200-wide title column.
            GridViewBinder.SetRowVisibility(x => ((IndicatorStatesTableItem) x).IsVisible)
                .AddColumn(c => c.NewFillerColumn())
                .AddColumn(c => c.NewColumn<IndicatorStatesTableItem, string>(GridColumnType.Image,
                    (string) null,
                    32, x => x.HtmlIcon, null)
                    .AllowHtmlDraw(ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .GetGridColumn(out _iconColumn))
                .AddColumn(c => c.NewColumn<IndicatorStatesTableItem, string>(Resources.TitleColumn_Caption,
                    200, x => x.DisplayTitle));

            _gridView.SingleSelect()
                .Readonly()
                .CapitalizeColumnCaptions();
            // Sorting is cleared and turned off so rows keep the order of the Items collection.
            _gridView.ClearSorting();
            _gridView.OptionsCustomization.AllowSort = false;
            GridViewHandler = new GridViewHandler(_gridView);
            _iconColumn = GridViewBinder.GetColumn<IndicatorStatesTableItem, string>(x => x.HtmlIcon);

            ViewModelBinding += IndicatorStatesTableView_ViewModelBinding;
            ViewModelUnbinding += IndicatorStatesTableView_ViewModelUnbinding;
        }

        private void IndicatorStatesTableView_ViewModelBinding(object sender, System.EventArgs e)
        {
            GridViewHandler.DataSource = ViewModel;
            // The cast expects an IndicatorStatesTableViewModel, and the grid shows its Items
            // directly.
            _grid.DataSource = ((IndicatorStatesTableViewModel) ViewModel).Items;
        }

        private void IndicatorStatesTableView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Both data sources are cleared so the grid stops referring to the old view model.
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
        }
    }
}
