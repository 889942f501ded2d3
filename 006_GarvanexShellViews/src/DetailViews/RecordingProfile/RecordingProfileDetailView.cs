/*
 * Shows and edits one recording profile by binding form controls to a
 * RecordingProfileDetailViewModel. The ViewModel property must be set before the view loads,
 * because OnLoad binds every control to that model and then attaches an error manager to the title
 * box. Controls fall into continuous and alert recording groups, and some enabled states follow
 * flags in the other group. Rows for optional features are hidden when the global feature set
 * lacks them.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
    public partial class RecordingProfileDetailView : DetailPageView
    {
        #region Fields

        private RecordingProfileDetailViewModel _viewModel;

        #endregion



        public RecordingProfileDetailView()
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
                // The cast throws InvalidCastException for any other view-model type, so this view
                // accepts only its own model.
                _viewModel = (RecordingProfileDetailViewModel)value;
            }
        }

        #region Events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binding happens here rather than in the constructor because the constructor runs
            // before the ViewModel setter can be called.
            BindViewModel();

            // The error manager reads validation errors from the view model; only the title editor
            // is wired to show them.
            var errorManager = new DxPropertyErrorManager(this) { DataSource = _viewModel };
            _titleDetailedTextbox.TextEdit.SetupErrorProvider(errorManager);
        }

        #endregion

        #region Methods

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title);

            ControlBindings.AddBinding(_videoStreamContionous.CheckEdit, x => x.Checked, _viewModel, x => x.IsContinousVideoStreamRecordingEnabled);
            // The whole frame-rate row, check box and text box together, is enabled only while
            // continuous video recording is on.
            ControlBindings.AddBinding(_limitFrameRateContinousIsEnabled, x => x.Enabled, _viewModel, x => x.IsContinousVideoStreamRecordingEnabled);
            ControlBindings.AddBinding(_limitFrameRateContinousIsEnabled.CheckEdit, x => x.Checked, _viewModel, x => x.IsContinousLimitFrameRateEnabled);
            ControlBindings.AddBinding(_limitFrameRateContinousIsEnabled.TextEdit, x => x.Text, _viewModel, x => x.ContinousFrameRateLimit);

            ControlBindings.AddBinding(_audioStreamContionous.CheckEdit, x => x.Checked, _viewModel, x => x.IsContinousAudioStreamRecordingEnabled);

            ControlBindings.AddBinding(_motionStreamContinous.CheckEdit, x => x.Checked, _viewModel, x => x.IsContinousMotionSteamRecordingEnabled);

            ControlBindings.AddBinding(_eventStreamContinous.CheckEdit, x => x.Checked, _viewModel, x => x.IsContinousEventStreamRecordingEnabled);
            ControlBindings.AddBinding(_vcaStreamContinous.CheckEdit, x => x.Checked, _viewModel, x => x.IsContinousVcaStreamRecordingEnabled);

            ControlBindings.AddBinding(_videoStreamAlertIsEnabled.CheckEdit, x => x.Checked, _viewModel, x => x.IsAlertVideoStreamRecordingEnabled);
            // Inverted one-way binding: when continuous video is true, the alert video check box
            // is disabled, since continuous recording already covers it.
            ControlBindings.AddOneWayBinding(_videoStreamAlertIsEnabled.CheckEdit, x => x.Enabled, _viewModel, x => x.IsContinousVideoStreamRecordingEnabled, x => !x);
            ControlBindings.AddBinding(_limitFrameRateAlertIsEnabled.CheckEdit, x => x.Checked, _viewModel, x => x.IsAlertLimitFrameRateEnabled);
            // Enabled comes from a computed view-model property rather than a single flag, so its
            // rule lives in the model.
            ControlBindings.AddBinding(_limitFrameRateAlertIsEnabled.CheckEdit, x => x.Enabled, _viewModel, x => x.CanAlertLimitFrameRateBeEnabled);
            ControlBindings.AddBinding(_limitFrameRateAlertIsEnabled.TextEdit, x => x.Text, _viewModel, x => x.AlertFrameRateLimit);

            ControlBindings.AddBinding(_audioStreamAlert.CheckEdit, x => x.Checked, _viewModel, x => x.IsAlertAudioStreamRecordingEnabled);
            // Same inversion as the video row: continuous audio on disables the alert audio check
            // box.
            ControlBindings.AddOneWayBinding(_audioStreamAlert.CheckEdit, x => x.Enabled, _viewModel, x => x.IsContinousAudioStreamRecordingEnabled, x => !x);

            ControlBindings.AddBinding(_postRecordingIntervalDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.PostRecordingInterval);

            ControlBindings.AddBinding(_detectedMotionTriggersAlert.CheckEdit, x => x.Checked, _viewModel, x => x.IsDetectedMotionTriggersAlertEnabled);

            // Visibility is set once on each load from the global feature set, after binding, so a
            // hidden row keeps its bindings.
            _audioStreamAlert.Visible = Globals.Features.Contains(Garvanex.Data.Feature.AudioRecording);
            _audioStreamContionous.Visible = Globals.Features.Contains(Garvanex.Data.Feature.AudioRecording);
            _vcaStreamContinous.Visible = Globals.Features.Contains(Garvanex.Data.Feature.VcaRecording);
            _eventStreamContinous.Visible = Globals.Features.Contains(Garvanex.Data.Feature.Events);
        }
        
        #endregion
    }
}
