/*
 * Shows a detail page whose single text box edits the Title of an external service group view
 * model. The view model must be assigned through ViewModel before the control loads, because
 * OnLoad binds the text box to it and attaches an error provider reading from it.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;


namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup
{
    public partial class ExternalServiceGroupDetailView : DetailPageView
    {
        private ExternalServiceGroupDetailViewModel _viewModel;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public ExternalServiceGroupDetailView()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Getter/Setter pro zobrazený ViewModel.
        /// </summary>
        public override object ViewModel
        {
            get { return _viewModel; }

            // A value of another type throws InvalidCastException, while null is accepted.
            set { _viewModel = (ExternalServiceGroupDetailViewModel)value; }
        }

        #endregion

        #region Init

        protected override void OnLoad(EventArgs e)
        {
            // Returns before base.OnLoad, so the designer skips binding and error setup.
            if (DesignMode) return;
            base.OnLoad(e);
            BindViewModel();

            // The error manager reads its data from _viewModel.
            DxPropertyErrorManager errormanager = new DxPropertyErrorManager(this) { DataSource = _viewModel };
            DxBiningUtils.SetupErrorProvider(_titleDetailedTextbox.TextEdit, errormanager);
        }

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title);
        }

        #endregion
    }
}
