/*
 * Shows one data channel's settings in a detail page whose fields are bound to a
 * DataChannelDetailViewModel. The constructor builds the designer layout, then OnLoad wires each
 * editor to a view-model property and each picker button to a selection command. Captions are
 * copied into the view model's FieldNames, and an error manager is registered on the same view
 * model.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.DataChannel
{
    /// <summary>
    /// Detail view of an Data Channel
    /// </summary>
    public class DataChannelDetailView : DetailPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataChannelDetailView"/> class.
        /// </summary>
        public DataChannelDetailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bindings are made at load rather than in the constructor, so ViewModel must be assigned
        /// before the control first loads.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
        }

        /// <summary>
        /// Binds the view model.
        /// </summary>
        private void BindViewModel()
        {
            var dsViewModel = (DataChannelDetailViewModel) this.ViewModel;

            // OnPropertyChanged pushes each keystroke into Title at once, instead of waiting for
            // the editor to lose focus.
            this.ControlBindings.AddBinding(_title.TextEdit, (x => x.EditValue), dsViewModel, (x => x.Title),
                null, null, DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.BindResourceId(_dataSourceId.GarvanexIconTextEditButton.IconTextEdit, dsViewModel, x => x.DataSourceId);
            // The command is given as an expression together with Enabled options, so the button
            // follows the command's enabled state.
            this.ControlBindings.AddCommandBinding(_dataSourceId.GarvanexIconTextEditButton.SimpleButton, dsViewModel, x => x.SelectDataSourceCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.Enabled, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.Enabled);

            this.ControlBindings.AddBinding(_dataId.TextEdit, (x => x.EditValue), dsViewModel, (x => x.DataId),
                null, null, DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.BindResourceId(_recordingConfig.GarvanexIconTextEditButton.IconTextEdit, dsViewModel, x => x.MainstreamRecordingConfigId);
            // The command is read once here, so if the view model later swaps in a new instance,
            // this button keeps the old one.
            this.ControlBindings.AddCommandBinding(_recordingConfig.GarvanexIconTextEditButton.SimpleButton, dsViewModel.SelectRecordingConfigCommand);

            this.ControlBindings.BindServerStorageId(_mainstreamStorage.GarvanexIconTextEditButton.IconTextEdit, dsViewModel, x => x.MainstreamStorageId);
            this.ControlBindings.AddCommandBinding(_mainstreamStorage.GarvanexIconTextEditButton.SimpleButton, dsViewModel.SelectStorageCommand);

            // The editor is set read-only in InitializeComponent, so SourceGuid is shown but
            // cannot be edited.
            this.ControlBindings.AddOneWayBinding(_sourceGuid.TextEdit, x => x.EditValue, dsViewModel, x => x.SourceGuid);

            // FieldNames is keyed by property name and takes the localized captions; only these
            // three properties get one.
            dsViewModel.FieldNames["Title"] = this._title.Caption;
            dsViewModel.FieldNames["DataSourceId"] = this._dataSourceId.Caption;
            dsViewModel.FieldNames["DataId"] = this._dataId.Caption;

            // The error manager is registered last and reads its errors from the same ViewModel
            // bound above.
            this.ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so the null check is what skips
            // disposal here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataChannelDetailView));
            this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._dataSourceId = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._dataId = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._sourceGuid = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._mainstreamStorage = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._recordingConfig = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._innerTableLayoutPanel.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataSourceId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataId.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sourceGuid.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainstreamStorage.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._recordingConfig.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._innerTableLayoutPanel);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
            this._innerTableLayoutPanel.Controls.Add(this.garvanexTableLayoutPanel1, 0, 0);
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._sourceGuid, 0, 5);
            this.garvanexTableLayoutPanel1.Controls.Add(this._mainstreamStorage, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._recordingConfig, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._dataSourceId, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._dataId, 0, 2);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _dataSourceId
            // 
            resources.ApplyResources(this._dataSourceId, "_dataSourceId");
            this._dataSourceId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._dataSourceId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._dataSourceId.IconTextEditProperties.Image = null;
            this._dataSourceId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._dataSourceId.IconTextEditProperties.ReadOnly = true;
            this._dataSourceId.IsButtonVisible = true;
            this._dataSourceId.Name = "_dataSourceId";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _dataId
            // 
            resources.ApplyResources(this._dataId, "_dataId");
            this._dataId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._dataId.Name = "_dataId";
            // 
            // _sourceGuid
            // 
            resources.ApplyResources(this._sourceGuid, "_sourceGuid");
            this._sourceGuid.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._sourceGuid.Name = "_sourceGuid";
            this._sourceGuid.TextEditProperties.ReadOnly = true;
            // 
            // _mainstreamStorage
            // 
            resources.ApplyResources(this._mainstreamStorage, "_mainstreamStorage");
            this._mainstreamStorage.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mainstreamStorage.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._mainstreamStorage.IconTextEditProperties.Image = null;
            this._mainstreamStorage.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._mainstreamStorage.IconTextEditProperties.ReadOnly = true;
            this._mainstreamStorage.IsButtonVisible = true;
            this._mainstreamStorage.Name = "_mainstreamStorage";
            // 
            // _recordingConfig
            // 
            resources.ApplyResources(this._recordingConfig, "_recordingConfig");
            this._recordingConfig.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._recordingConfig.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingConfig.IconTextEditProperties.Image = null;
            this._recordingConfig.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._recordingConfig.IconTextEditProperties.ReadOnly = true;
            this._recordingConfig.IsButtonVisible = true;
            this._recordingConfig.Name = "_recordingConfig";
            // 
            // DataChannelDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DataChannelDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._innerTableLayoutPanel.ResumeLayout(false);
            this._innerTableLayoutPanel.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataSourceId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataId.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sourceGuid.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainstreamStorage.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._recordingConfig.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexTextBox _dataId;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _dataSourceId;
        private Garvanex.Controls.UserControls.GarvanexTextBox _sourceGuid;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _mainstreamStorage;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _recordingConfig;
    }
}
