namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    partial class OnvifServerDetailView
    {
        /// <summary> 
        /// Garbage Collector szükséges a designerhez.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexTextBox _listeningPort;
        private Garvanex.Controls.UserControls.GarvanexTextBox _username;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _server;
        private Controls.UserControls.GarvanexCheckBox _enabled;
        private Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2 _password;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Összetevő Tervező által létrehozott kód

        /// <summary>
        /// Designer-támogatáshoz szükséges metódus - ne módosítsa
        /// a metódus tartalmát a kódszerkesztőben.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnvifServerDetailView));
            _innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _enabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            _server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _listeningPort = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _username = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _password = new Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
            ((System.ComponentModel.ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _innerTableLayoutPanel.SuspendLayout();
            garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_enabled.CheckEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_server.IconTextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_listeningPort.TextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_username.TextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_password.CheckEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_password.TextEdit1Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_password.TextEdit2Properties).BeginInit();
            SuspendLayout();
            // 
            // Panel
            // 
            Panel.Controls.Add(_innerTableLayoutPanel);
            resources.ApplyResources(Panel, "Panel");
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(_innerTableLayoutPanel, "_innerTableLayoutPanel");
            _innerTableLayoutPanel.Controls.Add(garvanexTableLayoutPanel1, 0, 0);
            _innerTableLayoutPanel.LineColor = System.Drawing.Color.Empty;
            _innerTableLayoutPanel.LineWidth = 0F;
            _innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            garvanexTableLayoutPanel1.Controls.Add(_password, 0, 5);
            garvanexTableLayoutPanel1.Controls.Add(_enabled, 0, 1);
            garvanexTableLayoutPanel1.Controls.Add(_server, 0, 2);
            garvanexTableLayoutPanel1.Controls.Add(_title, 0, 0);
            garvanexTableLayoutPanel1.Controls.Add(_listeningPort, 0, 3);
            garvanexTableLayoutPanel1.Controls.Add(_username, 0, 4);
            garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            garvanexTableLayoutPanel1.LineWidth = 0F;
            garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _enabled
            // 
            resources.ApplyResources(_enabled, "_enabled");
            _enabled.Checked = false;
            _enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            _enabled.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            _enabled.IsDescriptionVisible = true;
            _enabled.Name = "_enabled";
            // 
            // _server
            // 
            resources.ApplyResources(_server, "_server");
            _server.EditMaximumSize = new System.Drawing.Size(380, 0);
            _server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _server.IconTextEditProperties.Image = null;
            _server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _server.IconTextEditProperties.ReadOnly = true;
            _server.IsButtonVisible = true;
            _server.Name = "_server";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // _listeningPort
            // 
            resources.ApplyResources(_listeningPort, "_listeningPort");
            _listeningPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            _listeningPort.Name = "_listeningPort";
            // 
            // _username
            // 
            resources.ApplyResources(_username, "_username");
            _username.EditMaximumSize = new System.Drawing.Size(380, 0);
            _username.Name = "_username";
            // 
            // _password
            // 
            resources.ApplyResources(_password, "_password");
            _password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            _password.EditMaximumSize = new System.Drawing.Size(380, 0);
            _password.IsDescriptionVisible = true;
            _password.IsPanelAutoDisabled = false;
            _password.IsReenterPasswordEnabled = false;
            _password.Name = "_password";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "OnvifServerDetailView";
            ((System.ComponentModel.ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.Panel.ResumeLayout(false);
            ScrollableControl.Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _innerTableLayoutPanel.ResumeLayout(false);
            _innerTableLayoutPanel.PerformLayout();
            garvanexTableLayoutPanel1.ResumeLayout(false);
            garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_enabled.CheckEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_server.IconTextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_listeningPort.TextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_username.TextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_password.CheckEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_password.TextEdit1Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_password.TextEdit2Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
