/*
 * Shows a recording configuration's title, amount and duration quotas, prerecording interval and
 * controller, and keeps them in sync with a view model. The ViewModel property must be set before
 * OnLoad runs, because OnLoad binds every editor to that stored view model, attaches an error
 * manager over the same object, and records field captions in it.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    public partial class RecordingConfigDetailView : DetailPageView
    {
        private RecordingConfigurationDetailViewModel _viewModel;

        public RecordingConfigDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                // The cast throws InvalidCastException for any other view model type, while null
                // is stored as is and fails later when OnLoad binds.
                _viewModel = (RecordingConfigurationDetailViewModel)value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();

            // The error manager reads validation errors from the same view model, and each editor
            // below is registered so its errors show next to it.
            DxPropertyErrorManager dxPropertyErrorManager = new DxPropertyErrorManager(this);
            dxPropertyErrorManager.DataSource = _viewModel;
            DxBiningUtils.SetupErrorProvider(_titleDetailedTextbox.TextEdit, dxPropertyErrorManager);
            DxBiningUtils.SetupErrorProvider(_amountQuotaDetailedTextbox.TextEdit, dxPropertyErrorManager);
            DxBiningUtils.SetupErrorProvider(_durationQuotaDetailedTextbox.TextEdit, dxPropertyErrorManager);
            DxBiningUtils.SetupErrorProvider(_prerecordingIntervalDetailedTextbox.TextEdit, dxPropertyErrorManager);
            DxBiningUtils.SetupErrorProvider(_controlledByEdit.GarvanexIconTextEditButton.IconTextEdit, dxPropertyErrorManager);
        }

        private void BindViewModel()
        {
            var viewModel = _viewModel;

            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, string, RecordingConfigurationDetailViewModel, string>(_titleDetailedTextbox.TextEdit, x => x.Text, viewModel, x => x.Title, null, null);
            // The text editors bind as strings to numeric properties (double here, int for the
            // interval).
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, string, RecordingConfigurationDetailViewModel, double>(_amountQuotaDetailedTextbox.TextEdit, x => x.Text, viewModel, x => x.MaxAmount, null, null);
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, string, RecordingConfigurationDetailViewModel, double>(_durationQuotaDetailedTextbox.TextEdit, x => x.Text, viewModel, x => x.MaxDuration, null, null);
            ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, string, RecordingConfigurationDetailViewModel, int>(_prerecordingIntervalDetailedTextbox.TextEdit, x => x.Text, viewModel, x => x.PrerecordingInterval, null, null);
            ControlBindings.BindResourceId(_controlledByEdit.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ControllerResourceId);

            // The controller editor is read-only, so its button running ChangeControllerCommand is
            // the way to change the controller here.
            ControlBindings.AddCommandBinding(_controlledByEdit.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeControllerCommand);
            // The indexer assignment stores the on-screen caption under the property's name,
            // replacing any earlier entry for that name.
            _viewModel.FieldNames[nameof(RecordingConfigurationDetailViewModel.PrerecordingInterval)] = _prerecordingIntervalDetailedTextbox.Caption;
            _viewModel.FieldNames[nameof(RecordingConfigurationDetailViewModel.ControllerResourceId)] = _controlledByEdit.Caption;
        }
    }
}
