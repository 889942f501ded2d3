/*
 * Builds the editor for an HTTP request action and ties its designer-made controls to a
 * SendHttpRequestActionDetailViewModel. The constructor sets the empty-value prompt and hooks a
 * field menu and field popup to the command memo. BindViewModel then binds each control to the
 * view model, except the action type, which binds to the parent ActionViewModel. Every binding
 * goes through ControlBindings, so UnbindViewModel can drop them all with one Clear call.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class SendHttpRequestActionDetailView : GarvanexXtraView
    {
        public SendHttpRequestActionDetailView()
        {
            InitializeComponent();
            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            // The field menu and the field popup use the same field map (FieldMenuPopupType.None).
            // The popup is created on Panel and serves only the memo editor.
            FieldMenu.CreateAndAttach(_command.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.None));
            FieldPopupManager.Create(Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.None)).Register(_command.MemoEdit);
        }

        protected override void BindViewModel()
        {
            // A direct cast, so binding this view to any other view model type throws
            // InvalidCastException.
            var viewModel = (SendHttpRequestActionDetailViewModel)ViewModel;

            // The action type lives on the parent view model, not on this one, and is shown
            // through the enum display-name formatter.
            ControlBindings.AddBinding(
                _actionType.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (ActionViewModel)viewModel.ParentViewModel,
                x => x.ActionType,
                value => value.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddCommandBinding(
                _actionType.GarvanexIconTextEditButton.SimpleButton,
                ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.Text,
                viewModel,
                x => x.Title);

            // The target is bound through BindResourceId to TargetId rather than with a plain
            // property binding.
            ControlBindings.BindResourceId(
                _target.GarvanexIconTextEditButton.IconTextEdit,
                viewModel,
                x => x.TargetId);

            ControlBindings.AddCommandBinding(
                _target.GarvanexIconTextEditButton.SimpleButton,
                viewModel.ChangeTargetCommand);

            ControlBindings.AddBinding(
                _host.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Host);

            ControlBindings.AddBinding(
                _port.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Port);

            ControlBindings.AddBinding(
                _user.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.User);

            ControlBindings.AddBinding(
                _command.MemoEdit,
                x => x.EditValue,
                viewModel,
                x => x.Command);

            ControlBindings.AddBinding(
                _password.CheckEdit,
                x => x.Checked,
                viewModel,
                x => x.IsSetPassword);

            // The action runs when IsSetPassword changes, so the description follows the check
            // box.
            ControlBindings.AddActionBinding(
                _password,
                viewModel,
                x => x.IsSetPassword,
                (box, model) =>
                {
                    // The text is chosen in order: with IsSetPassword the set-password text;
                    // otherwise a new action says the password is not set, and an existing one
                    // says it is unchanged.
                    box.DescriptionLabel.Text =
                        model.IsSetPassword ? Properties.Resources.MailServerDetailView_DescriptionLabel_IsSetPassword :
                        model.IsNew ? Properties.Resources.Passwordbox_Description_PasswordNotSet :
                                      Properties.Resources.Passwordbox_Description_PasswordNotChanged;
                });
            // The caption is read once at bind time from IsNew and is not bound, so it does not
            // follow later changes.
            _password.Caption = viewModel.IsNew ? Properties.Resources.Passwordbox_Caption_Set : Properties.Resources.Passwordbox_Caption_New;

            ControlBindings.AddBinding(
                _password.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Password);
            ControlBindings.AddBinding(
                _password.TextEdit2,
                x => x.EditValue,
                viewModel,
                x => x.Password2);

            // Stores the memo's caption under the key "Command", the name of the view-model
            // property that the no-spaces rule checks.
            viewModel.FieldNames["Command"] = _command.Caption;
            // Registered like the bindings above, with the view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }
    }
}
