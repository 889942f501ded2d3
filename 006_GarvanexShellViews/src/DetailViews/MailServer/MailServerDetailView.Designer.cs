using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    partial class MailServerDetailView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailServerDetailView));
            _password = new Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
            _innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _aggregationTime = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _aggregationCount = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _sender = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _securityMode = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            _username = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _host = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _innerTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.Add(_innerTableLayoutPanel);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _password
            // 
            resources.ApplyResources(_password, "_password");
            _password.EditMaximumSize = new System.Drawing.Size(380, 0);
            _password.IsDescriptionVisible = true;
            _password.IsPanelAutoDisabled = false;
            _password.IsReenterPasswordEnabled = false;
            _password.Name = "_password";
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(_innerTableLayoutPanel, "_innerTableLayoutPanel");
            _innerTableLayoutPanel.Controls.Add(_aggregationTime, 0, 8);
            _innerTableLayoutPanel.Controls.Add(_aggregationCount, 0, 7);
            _innerTableLayoutPanel.Controls.Add(_sender, 0, 6);
            _innerTableLayoutPanel.Controls.Add(_securityMode, 0, 5);
            _innerTableLayoutPanel.Controls.Add(_username, 0, 3);
            _innerTableLayoutPanel.Controls.Add(_password, 0, 4);
            _innerTableLayoutPanel.Controls.Add(_title, 0, 0);
            _innerTableLayoutPanel.Controls.Add(_port, 0, 2);
            _innerTableLayoutPanel.Controls.Add(_host, 0, 1);
            _innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _aggregationTime
            // 
            resources.ApplyResources(_aggregationTime, "_aggregationTime");
            _aggregationTime.EditMaximumSize = new System.Drawing.Size(380, 0);
            _aggregationTime.Name = "_aggregationTime";
            // 
            // _aggregationCount
            // 
            resources.ApplyResources(_aggregationCount, "_aggregationCount");
            _aggregationCount.EditMaximumSize = new System.Drawing.Size(380, 0);
            _aggregationCount.Name = "_aggregationCount";
            // 
            // _sender
            // 
            resources.ApplyResources(_sender, "_sender");
            _sender.EditMaximumSize = new System.Drawing.Size(380, 0);
            _sender.Name = "_sender";
            // 
            // _securityMode
            // 
            resources.ApplyResources(_securityMode, "_securityMode");
            _securityMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            _securityMode.Name = "_securityMode";
            // 
            // _username
            // 
            resources.ApplyResources(_username, "_username");
            _username.EditMaximumSize = new System.Drawing.Size(380, 0);
            _username.Name = "_username";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // _port
            // 
            resources.ApplyResources(_port, "_port");
            _port.EditMaximumSize = new System.Drawing.Size(380, 0);
            _port.Name = "_port";
            // 
            // _host
            // 
            resources.ApplyResources(_host, "_host");
            _host.EditMaximumSize = new System.Drawing.Size(380, 0);
            _host.Name = "_host";
            // 
            // MailServerDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "MailServerDetailView";
            ((System.ComponentModel.ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _innerTableLayoutPanel.ResumeLayout(false);
            _innerTableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        private GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private Controls.UserControls.GarvanexCheckedPasswordBox2 _password;

        #endregion

        private Controls.UserControls.GarvanexTextBox _title;
        private Controls.UserControls.GarvanexTextBox _host;
        private Controls.UserControls.GarvanexTextBox _port;
        private Controls.UserControls.GarvanexTextBox _sender;
        private Controls.UserControls.GarvanexTextBox _username;
        private Controls.UserControls.GarvanexLookupEditBox _securityMode;
        private Controls.UserControls.GarvanexTextBox _aggregationTime;
        private Controls.UserControls.GarvanexTextBox _aggregationCount;
    }
}
