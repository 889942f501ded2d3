namespace Garvanex.Shell.Views.DetailViews.Action
{
    #region

    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Helpers;

    #endregion

    /// <summary>
    /// A view for activate recording profile action detail view.
    /// </summary>
    public partial class ActivateRecordingProfileActionDetailView : ActionDetailView
    {
        /// <summary>
        /// The component view model.
        /// </summary>
        private ActivateRecordingProfileActionDetailViewModel _viewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivateRecordingProfileActionDetailView"/> class.
        /// </summary>
        public ActivateRecordingProfileActionDetailView()
        {
            // Creates the child controls that OnBindViewModel binds, so it must run before any
            // binding.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the view model for this instance.
        /// </summary>
        public override object ViewModel
        {
            get
            {
                return _viewModel;
            }

            set
            {
                // The cast throws InvalidCastException for any other view model type; a null value
                // is stored as is, and binding then fails when OnBindViewModel dereferences it.
                _viewModel = (ActivateRecordingProfileActionDetailViewModel)value;
            }
        }

        /// <summary>
        /// Creates all bindings for this view.
        /// </summary>
        protected override void OnBindViewModel()
        {
            // Title
            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.Text,
                _viewModel,
                x => x.Title);

            // Target
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, _viewModel, x => x.TargetId);

            // The button is bound to the command, not the edit: the target box shows a resource id
            // and is changed only through this command, so removing it leaves no way to pick a
            // target.
            ControlBindings.AddCommandBinding(
                _target.GarvanexIconTextEditButton.SimpleButton,
                _viewModel.ChangeTargetCommand,
                BindingOptions.Enabled);

            // Recording Profile
            ControlBindings.AddOneWayBinding(
                _recordingProfile.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Text,
                _viewModel,
                x => x.RecordingProfileTitle);
            _viewModel.FieldNames[nameof(_viewModel.RecordingProfileTitle)] = _recordingProfile.Caption;

            // Text and image are one-way because the profile is chosen through the command below;
            // the edit only mirrors the view model's title and icon.
            ControlBindings.AddOneWayBinding(
                _recordingProfile.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image,
                _viewModel,
                x => x.RecordingProfileImage);

            ControlBindings.AddCommandBinding(
                _recordingProfile.GarvanexIconTextEditButton.SimpleButton,
                _viewModel.ChangeRecordingProfileCommand,
                BindingOptions.Enabled);
        }
    }
}
