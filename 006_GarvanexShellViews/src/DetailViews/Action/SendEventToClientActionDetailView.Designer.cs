namespace Garvanex.Shell.Views.DetailViews.Action
{
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Editors.CustomIconTextEdit;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using CentralServer;

    partial class SendEventToClientActionDetailView
    {
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Controls.GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;

        private GarvanexTableLayoutPanel Table;
        private GarvanexTextBox _title;
        protected GarvanexIconEditBox _actionType;
        private GarvanexIconEditBox _target;
        private GarvanexMemoBox _message;
        private GarvanexLookupEditBox _audioId;
        private GarvanexCheckBox _messageBox;
        private GarvanexCheckBox _alertPane;
        private GarvanexCheckBox _notificationPane;
        private GarvanexCheckBox _playAudio;
        private GarvanexIconEditBox _sendTo;
        private GarvanexCheckBox _mobileApp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendEventToClientActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table = new GarvanexTableLayoutPanel();
            this._sendTo = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._audioId = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._message = new Garvanex.Controls.UserControls.GarvanexMemoBox();
            this._title = new GarvanexTextBox();
            this._actionType = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._messageBox = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._alertPane = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._notificationPane = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._playAudio = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._mobileApp = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sendTo.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._message.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._messageBox.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._alertPane.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notificationPane.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._playAudio.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mobileApp.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable.Panel
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._sendTo, 0, 10);
            this.Table.Controls.Add(this._audioId, 0, 9);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._message, 0, 3);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Controls.Add(this._messageBox, 0, 5);
            this.Table.Controls.Add(this._alertPane, 0, 4);
            this.Table.Controls.Add(this._notificationPane, 0, 6);
            this.Table.Controls.Add(this._playAudio, 0, 8);
            this.Table.Controls.Add(this._mobileApp, 0, 7);
            this.Table.Name = "Table";
            // 
            // _sendTo
            // 
            resources.ApplyResources(this._sendTo, "_sendTo");
            this._sendTo.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._sendTo.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._sendTo.IconTextEditProperties.Image = null;
            this._sendTo.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Center;
            this._sendTo.IconTextEditProperties.ReadOnly = true;
            this._sendTo.IsButtonVisible = true;
            this._sendTo.Name = "_sendTo";
            // 
            // _audioId
            // 
            resources.ApplyResources(this._audioId, "_audioId");
            this._audioId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._audioId.Name = "_audioId";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Center;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _message
            // 
            resources.ApplyResources(this._message, "_message");
            this._message.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._message.Name = "_message";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._actionType.Name = "_actionType";
            // 
            // _messageBox
            // 
            this._messageBox.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_messageBox.Appearance.BackColor")));
            this._messageBox.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._messageBox, "_messageBox");
            this._messageBox.Checked = false;
            this._messageBox.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_messageBox.CheckEditProperties.AutoHeight")));
            this._messageBox.CheckEditProperties.AutoWidth = true;
            this._messageBox.CheckEditProperties.Caption = resources.GetString("_messageBox.CheckEditProperties.Caption");
            this._messageBox.CheckEditProperties.FullFocusRect = true;
            this._messageBox.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._messageBox.IsDescriptionVisible = true;
            this._messageBox.Name = "_messageBox";
            // 
            // _alertPane
            // 
            this._alertPane.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_alertPane.Appearance.BackColor")));
            this._alertPane.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._alertPane, "_alertPane");
            this._alertPane.Checked = false;
            this._alertPane.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_alertPane.CheckEditProperties.AutoHeight")));
            this._alertPane.CheckEditProperties.AutoWidth = true;
            this._alertPane.CheckEditProperties.Caption = resources.GetString("_alertPane.CheckEditProperties.Caption");
            this._alertPane.CheckEditProperties.FullFocusRect = true;
            this._alertPane.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._alertPane.IsDescriptionVisible = true;
            this._alertPane.Name = "_alertPane";
            // 
            // _notificationPane
            // 
            this._notificationPane.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_notificationPane.Appearance.BackColor")));
            this._notificationPane.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._notificationPane, "_notificationPane");
            this._notificationPane.Checked = false;
            this._notificationPane.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_notificationPane.CheckEditProperties.AutoHeight")));
            this._notificationPane.CheckEditProperties.AutoWidth = true;
            this._notificationPane.CheckEditProperties.Caption = resources.GetString("_notificationPane.CheckEditProperties.Caption");
            this._notificationPane.CheckEditProperties.FullFocusRect = true;
            this._notificationPane.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._notificationPane.IsDescriptionVisible = true;
            this._notificationPane.Name = "_notificationPane";
            // 
            // _playAudio
            // 
            this._playAudio.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_playAudio.Appearance.BackColor")));
            this._playAudio.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._playAudio, "_playAudio");
            this._playAudio.Checked = false;
            this._playAudio.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_playAudio.CheckEditProperties.AutoHeight")));
            this._playAudio.CheckEditProperties.AutoWidth = true;
            this._playAudio.CheckEditProperties.Caption = resources.GetString("_playAudio.CheckEditProperties.Caption");
            this._playAudio.CheckEditProperties.FullFocusRect = true;
            this._playAudio.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._playAudio.IsDescriptionVisible = true;
            this._playAudio.Name = "_playAudio";
            // 
            // _mobileApp
            // 
            this._mobileApp.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("garvanexCheckBox1.Appearance.BackColor")));
            this._mobileApp.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._mobileApp, "_mobileApp");
            this._mobileApp.Checked = false;
            this._mobileApp.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("garvanexCheckBox1.CheckEditProperties.AutoHeight")));
            this._mobileApp.CheckEditProperties.AutoWidth = true;
            this._mobileApp.CheckEditProperties.Caption = resources.GetString("garvanexCheckBox1.CheckEditProperties.Caption");
            this._mobileApp.CheckEditProperties.FullFocusRect = true;
            this._mobileApp.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._mobileApp.IsDescriptionVisible = true;
            this._mobileApp.Name = "_mobileApp";
            // 
            // SendEventToClientActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "SendEventToClientActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sendTo.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._message.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._messageBox.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._alertPane.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notificationPane.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._playAudio.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mobileApp.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
