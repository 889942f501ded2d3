/*
 * A dialog view for creating a replication, built on the designer-made controls and driven by a
 * CreateReplicationViewModel. The constructor creates the controls first, because the handlers and
 * button assignments below use them. It then hooks the binding events, takes the footer buttons as
 * accept and cancel, and assigns a new view model. On binding, each picker's text edit is tied to
 * an id in the view model and its button to a select command, and the offset-days edit is bound.
 * The recording-configuration picker and the warning label are shown only while the chosen model
 * is Replication. The OK and Cancel commands and an error manager are registered too, and
 * unbinding clears them all.
 */
using System;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using CentralServer;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.Common
{
    public partial class CreateReplicationView : GarvanexXtraView, IDialogView
    {
        #region Constructors

        /// <summary>Default class constructor</summary>
        public CreateReplicationView()
        {
            InitializeComponent();

            ViewModelBinding += CreateReplicationView_ViewModelBinding;
            ViewModelUnbinding += CreateReplicationView_ViewModelUnbinding;

            // AcceptButton and CancelButton are getter-only auto-properties, so the constructor is
            // the only place they can be set.
            AcceptButton = _footer.OkButton;
            CancelButton = _footer.CancelButton;
            ViewModel = new CreateReplicationViewModel();
        }

        #endregion //Constructors

        #region Properties

        /// <summary>View model</summary>
        public new CreateReplicationViewModel ViewModel
        {
            // The cast expects the base to hold a CreateReplicationViewModel, which the setter and
            // constructor provide.
            get { return (CreateReplicationViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }


        /// <summary>DialogViewModel</summary>
        public IDialogViewModel DialogViewModel
        {
            // Exposes the same view model through the IDialogViewModel interface.
            get { return ViewModel; }
        }


        /// <summary>IDialogView.AcceptButton</summary>
        public IButtonControl AcceptButton { get; }


        /// <summary>IDialogView.CancelButton</summary>
        public IButtonControl CancelButton { get; }

        #endregion //Properties
        #region Event Handling

        private void CreateReplicationView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = ViewModel;

            //Bindings
            ControlBindings.BindResourceId(_folderId.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.FolderId);
            ControlBindings.AddCommandBinding(_folderId.GarvanexIconTextEditButton.SimpleButton, vm.SelectFolderIdCommand);
            // The folder picker is bound but kept hidden.
            _folderId.Visible = false;

            ControlBindings.BindDeviceModelId(_model.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.ModelId);
            ControlBindings.AddCommandBinding(_model.GarvanexIconTextEditButton.SimpleButton, vm.SelectModelIdCommand);

            ControlBindings.BindResourceId(_server.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, vm.SelectServerCommand);

            ControlBindings.BindResourceId(_recordingConfig.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.RecordingConfigurationId);
            ControlBindings.AddCommandBinding(_recordingConfig.GarvanexIconTextEditButton.SimpleButton, vm.SelectRecordingConfigurationCommand);

            ControlBindings.BindServerStorageId(_mainstreamStorage.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.MainstreamStorageId);
            ControlBindings.AddCommandBinding(_mainstreamStorage.GarvanexIconTextEditButton.SimpleButton,
                                              vm.SelectStorageCommand);

            // Binds the edit's EditValue to ReplicationOffsetDays in both directions.
            ControlBindings.AddBinding(_replicationOffsetDays.Edit, x => x.EditValue, vm, x => x.ReplicationOffsetDays);

            // One Way Bindings

            ControlBindings.AddOneWayBinding(_recordingConfig, x => x.Visible, vm, x => x.ModelId,
                x => BuiltInDeviceModels.Replication == x);

            // Uses the same condition as the recording-configuration picker, so the warning and
            // that picker appear and disappear together.
            ControlBindings.AddOneWayBinding(_warningLabel, x => x.Visible, vm, x => x.ModelId,
            x => BuiltInDeviceModels.Replication == x);


            ControlBindings.AddCommandBinding(_footer.OkButton, vm.OkCommand);
            ControlBindings.AddCommandBinding(_footer.CancelButton, vm.CancelCommand);

            // The error manager reads errors from the view model and is registered with
            // ControlBindings along with the bindings above.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
            // Maps the ReplicationOffsetDays property name to the edit's caption in the view
            // model's FieldNames.
            vm.FieldNames["ReplicationOffsetDays"] = _replicationOffsetDays.Caption;
        }

        private void CreateReplicationView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears ControlBindings, which holds every binding, command binding and the error
            // manager added while binding, so a later rebind starts empty.
            ControlBindings.Clear();
        }

        #endregion //Event Handling
    }
}
