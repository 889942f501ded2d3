/*
 * Binds a detail page's title text box to the view model's Title and registers a property error
 * manager over that view model; the view model arrives through the ViewModel setter and binding
 * happens once, on load.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public partial class MapDetailView : DetailPageView
    {
        private MapDetailViewModel _viewModel;

        public MapDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // A null value is stored as is; any other type throws InvalidCastException.
            set { _viewModel = (MapDetailViewModel)value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
                return;

            base.OnLoad(e);
            // ViewModel must be assigned before load, because binding reads _viewModel here.
            BindViewModel();
        }

        private void BindViewModel()
        {
            // OnPropertyChanged writes Title on each text change rather than waiting for
            // validation.
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit,
                                       textEdit => textEdit.Text, _viewModel, m => m.Title,
                                       dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = _viewModel });
        }
    }
}
