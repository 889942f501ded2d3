using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Mode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// A view of a table under its header (whose button panel takes the view's buttons). Its
    /// view model is an IBaseGridViewModel: the grid shows its ItemsSource, and the handler
    /// keeps the focused row, the selection and the hidden rows in step with it. A derived view
    /// adds the columns (GridViewBinder) and its own bindings (BindViewModel, UnbindViewModel).
    /// </summary>
    public class TableView : GarvanexXtraView, ISearchable
    {
        protected readonly GarvanexGridControl _grid;
        protected readonly GarvanexGridView _gridView;
        protected readonly GarvanexTableHeaderControl _header;

        public TableView()
        {
            SuspendLayout();
            _grid = new GarvanexGridControl { Name = "_grid", Dock = DockStyle.Fill };
            _gridView = new GarvanexGridView { Name = "_gridView" };
            _grid.MainView = _gridView;
            _grid.ViewCollection.Add(_gridView);
            _gridView.DefaultUi();
            _header = new GarvanexTableHeaderControl { Name = "_header", Dock = DockStyle.Top, HeaderMode = Mode.Table };
            Controls.Add(_grid);
            Controls.Add(_header);
            ResumeLayout(false);
            GridViewHandler = new GridViewHandler(_gridView);
            GridViewBinder = new GridViewBinder(_gridView);
            // The header's search box filters the rows (the type picker's, the tables').
            _header.SearchControl.SearchTextChanged += (s, e) => Search(e.SearchString);
        }

        protected GridViewHandler GridViewHandler { get; }

        /// <summary>
        /// Adds the grid's columns and filters its rows.
        /// </summary>
        protected GridViewBinder GridViewBinder { get; }

        /// <summary>
        /// Shows only the rows the search text is found in.
        /// </summary>
        public void Search(string criteria)
        {
            GridViewBinder.SetSearchString(criteria);
        }

        protected override void BindViewModel()
        {
            var model = ViewModel as IBaseGridViewModel;
            _grid.DataSource = model?.ItemsSource;
            GridViewHandler.DataSource = model;
            base.BindViewModel();
        }

        protected override void UnbindViewModel()
        {
            base.UnbindViewModel();
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;
        }
    }
}
