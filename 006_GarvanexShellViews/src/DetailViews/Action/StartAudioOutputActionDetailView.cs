/*
 * Builds the editor for a start-audio-output action and binds it to its view model. The
 * constructor lays out the designer controls and sets the prompt shown while the action type box
 * is empty. BindViewModel binds the action type and its select button to the parent
 * ActionViewModel, binds title, target, path, duration and repeat count to the
 * StartAudioOutputActionDetailViewModel, and then registers an error manager on the view model.
 * UnbindViewModel clears those bindings.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// View for the start audio output action detail view.
    /// </summary>
    public partial class StartAudioOutputActionDetailView : GarvanexXtraView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StartAudioOutputActionDetailView" /> class.
        /// </summary>
        public StartAudioOutputActionDetailView()
        {
            InitializeComponent();

            // The cast is needed because NullValuePrompt is declared on RepositoryItemTextEdit; if
            // the editor's properties are of another type, the cast throws InvalidCastException.
            var repositoryItemTextEdit = (RepositoryItemTextEdit)_actionType.GarvanexIconTextEditButton.IconTextEdit.Properties;
            repositoryItemTextEdit.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
        }

        protected override void BindViewModel()
        {
            // ViewModel must be a StartAudioOutputActionDetailViewModel, or this cast throws
            // before any binding is added.
            var viewModel = (StartAudioOutputActionDetailViewModel)ViewModel;

            // Action type
            ControlBindings.AddBinding(
                _actionType.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                ((ActionViewModel)viewModel.ParentViewModel),
                x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
            );
            // Allow the action type to be edited.
            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);
            
            // Title
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            // Target 
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            // The designer makes the target box read-only, so this button, through
            // ChangeTargetCommand, is how the target gets changed.
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            // Path
            ControlBindings.AddBinding(_path.TextEdit, x => x.EditValue, viewModel, x => x.Path);

            // Duration
            ControlBindings.AddBinding(_duration.TextEdit, x => x.EditValue, viewModel, x => x.Duration);

            // Repeat count
            ControlBindings.AddBinding(_repeatCount.TextEdit, x => x.EditValue, viewModel, x => x.RepeatCount);
            // The keys are the view model's property names and the values are the captions the
            // user sees; they are filled in before the error manager is registered below.
            viewModel.FieldNames["Path"] = _path.Caption;
            viewModel.FieldNames["Duration"] = _duration.Caption;
            viewModel.FieldNames["RepeatCount"] = _repeatCount.Caption;

            // Register validation messages for all outstanding fields
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        /// <summary>
        /// Clearing ControlBindings removes what BindViewModel added to it, so binding again later
        /// does not duplicate handlers.
        /// </summary>
        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }
    }
}
