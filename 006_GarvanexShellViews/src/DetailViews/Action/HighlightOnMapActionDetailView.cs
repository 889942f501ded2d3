/*
 * Binds a highlight-on-map action's view model to the form: the title updates the model on every
 * change, the target box binds a resource id with its button running ChangeTargetCommand, and the
 * map box only displays title and image, its button running ChangeVideoWallCommand.
 */
using System;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class HighlightOnMapActionDetailView : ActionDetailView
    {
        private HighlightOnMapActionDetailViewModel _viewModel;

        public HighlightOnMapActionDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get => _viewModel;
            // The cast throws InvalidCastException for any other non-null type, so only this view
            // model may be assigned.
            set => _viewModel = (HighlightOnMapActionDetailViewModel)value;
        }

        protected override void OnBindViewModel()
        {
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, _viewModel, x => x.Title, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, _viewModel, x => x.TargetId);
            // Maps the TargetId property name to the target box's caption in the view model's
            // FieldNames.
            _viewModel.FieldNames[nameof(_viewModel.TargetId)] = _target.Caption;
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeTargetCommand);
            ControlBindings.AddOneWayBinding(_highlightOn.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.MapTitle);
            ControlBindings.AddOneWayBinding(_highlightOn.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.MapImage);
            ControlBindings.AddCommandBinding(_highlightOn.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeVideoWallCommand);
        }
    }
}
