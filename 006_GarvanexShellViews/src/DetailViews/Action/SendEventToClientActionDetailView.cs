/*
 * Provides the editing page for a send-event-to-client action. The constructor builds the
 * designer's controls, then sets up the action-type prompt, the field menus on the message box and
 * the audio lookup's display options. BindViewModel links each editor to the page's view model,
 * and the action type to the parent action view model. UnbindViewModel detaches the audio list and
 * drops every binding, so the same page can later be bound to another view model.
 */
using System.Windows.Forms;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    using System;
    using System.Drawing;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Shell.Properties;

    public partial class SendEventToClientActionDetailView : GarvanexXtraView
    {
        public SendEventToClientActionDetailView()
        {
            // This must run first, because every later line in the constructor uses controls that
            // it creates.
            this.InitializeComponent();

            // Shows a hint text in the action-type edit while it holds no value.
            this._actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Resources.EventDetailView_BindViewModel_NullValuePrompt;
            // The context menu and the popup manager both take the Event field map, so the message
            // box offers the same fields through either route.
            FieldMenu.CreateAndAttach(this._message.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Event));
            FieldPopupManager.Create(this.Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.Event))
                .Register(this._message.MemoEdit);
            
            // The lookup's look and behaviour are set once here; its item list is supplied only
            // later, in BindViewModel.
            this._audioId.LookUpEdit.Properties.DefaultUi();
            this._audioId.LookUpEdit.Properties.FormatForLookupEntry();
            this._audioId.LookUpEdit.HandleEmptyText = true;
            this._audioId.LookUpEdit.HandleNotInList = true;
        }

        protected override void UnbindViewModel()
        {
            // Clearing the data source stops the lookup from keeping the old view model's audio
            // list after the page is unbound.
            this._audioId.LookUpEdit.Properties.DataSource = null;

            this.ControlBindings.Clear();
        }

        protected override void BindViewModel()
        {
            // The cast throws if the page is given any other view model type.
            var viewModel = (SendEventToClientActionDetailViewModel)this.ViewModel;

            // The action type belongs to the parent view model, not to this one, and is shown
            // through the enum display-name formatter; the cast throws if the parent is not an
            // ActionViewModel.
            this.ControlBindings.AddBinding(
                this._actionType.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (ActionViewModel)viewModel.ParentViewModel,
                x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            // The button runs the command without validating first, so the user can pick a type
            // even while other fields are in error.
            this.ControlBindings.AddCommandBinding(
                this._actionType.GarvanexIconTextEditButton.SimpleButton,
                ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand,
                Garvanex.Infrastructure.Bindings.Commands.BindingOptions.ExecuteWithNoValidation);

            this.ControlBindings.AddBinding(
                this._title.TextEdit,
                x => x.Text,
                viewModel,
                x => x.Title);
            
            
            // The target edit is read-only in the designer and is changed only through the
            // button's ChangeTargetCommand.
            this.ControlBindings.BindResourceId(this._target.GarvanexIconTextEditButton.IconTextEdit,viewModel,x=>x.TargetId);
            this.ControlBindings.AddCommandBinding(
                this._target.GarvanexIconTextEditButton.SimpleButton,
                viewModel.ChangeTargetCommand,
                Garvanex.Infrastructure.Bindings.Commands.BindingOptions.ExecuteWithNoValidation);
            // One-way: the target row is hidden whenever the view model says no target can be
            // assigned.
            this.ControlBindings.AddOneWayBinding(
                this._target,
                x => x.Visible,
                viewModel,
                x => x.IsTargetAssignable);

            // The list is assigned before the AudioId binding below is added, so the lookup
            // already has its entries when the bound value arrives.
            this._audioId.LookUpEdit.Properties.DataSource = viewModel.AudioIds;

            this.ControlBindings.AddBinding(
                this._message.MemoEdit,
                x => x.EditValue,
                viewModel,
                x => x.Message);

            // Each delivery checkbox is bound two-way to its own flag.
            this.ControlBindings.AddBinding(
               this._alertPane.CheckEdit,
               x => x.EditValue,
               viewModel,
               x => x.IsAlertPane);

            this.ControlBindings.AddBinding(
              this._messageBox.CheckEdit,
              x => x.EditValue,
              viewModel,
              x => x.IsMessageBox);

            this.ControlBindings.AddBinding(
             this._notificationPane.CheckEdit,
             x => x.EditValue,
             viewModel,
             x => x.IsNotificationPane);

            this.ControlBindings.AddBinding(
            this._mobileApp.CheckEdit,
            x => x.EditValue,
            viewModel,
            x => x.IsMobileApp);

            this.ControlBindings.AddBinding(
               this._playAudio.CheckEdit,
               x => x.EditValue,
               viewModel,
               x => x.IsPlayAudio);

            // The audio picker is enabled only while play-audio is set, so a sound can be chosen
            // only when it will be played; it shares IsPlayAudio with the checkbox binding above.
            // One-way: the picker disabled with its page (while a dialog is over it) must not
            // clear the tick.
            this.ControlBindings.AddOneWayBinding(
                this._audioId.LookUpEdit,
                x => x.Enabled,
                viewModel,
                x => x.IsPlayAudio);
            
            this.ControlBindings.AddBinding(
                this._audioId.LookUpEdit,
                x => x.EditValue,
                viewModel,
                x => x.AudioId);

            //SendTo
            this.ControlBindings.AddOneWayBinding(
                this._sendTo.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                viewModel,
                x => x.SendToProperty.Text);
            // Text and image are both one-way because the send-to edit is read-only; changes come
            // only through SelectSendToCommand.
            this.ControlBindings.AddOneWayBinding(
                this._sendTo.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image,
                viewModel,
                x => x.SendToProperty.Image);
            // Like the other pickers, this command skips validation.
            this.ControlBindings.AddCommandBinding(
                this._sendTo.GarvanexIconTextEditButton.SimpleButton,
                viewModel.SelectSendToCommand,
                Garvanex.Infrastructure.Bindings.Commands.BindingOptions.ExecuteWithNoValidation);

            //Register Error Manager
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }
    }
}
