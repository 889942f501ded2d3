/*
 * Binds the stop-audio-output action editor to its view model. The action type box shows the
 * parent action's type and has a button to change it. The title box edits Title, and the target
 * box shows TargetId with a button that runs ChangeTargetCommand. Validation errors appear through
 * an error manager, and UnbindViewModel removes all bindings at once.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class StopAudioOutputActionDetailView : GarvanexXtraView
    {
        #region Constructors (public)

        public StopAudioOutputActionDetailView()
        {
            InitializeComponent();
            // This prompt is shown while the action type box is empty.
            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
        }

        #endregion

        #region Methods (protected)

        protected override void BindViewModel()
        {
            var viewModel = (StopAudioOutputActionDetailViewModel) ViewModel;

            // The action type lives on the parent ActionViewModel, not on this detail model, and
            // is shown as the enum's display name.
            ControlBindings.AddBinding
            (
                _actionType.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (ActionViewModel)viewModel.ParentViewModel,
                x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
            );

            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton,
                                              ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit,
                                           viewModel,
                                           x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton,
                                              viewModel.ChangeTargetCommand);

            // Shows the view model's validation errors next to the bound controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = viewModel});
        }

        protected override void UnbindViewModel()
        {
            // Removes the bindings added in BindViewModel, so a later bind starts with none.
            ControlBindings.Clear();
        }

        #endregion
    }
}
