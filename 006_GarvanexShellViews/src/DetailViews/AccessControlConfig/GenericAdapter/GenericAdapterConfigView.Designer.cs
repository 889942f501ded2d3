namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.GenericAdapter {
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Controls;
    partial class GenericAdapterConfigView {

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericAdapterConfigView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._https = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._tempUnlockTime = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._connectionTimeout = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._username = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._password = new Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._https.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tempUnlockTime.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectionTimeout.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._https, 0, 6);
            this._table.Controls.Add(this._tempUnlockTime, 0, 5);
            this._table.Controls.Add(this._connectionTimeout, 0, 4);
            this._table.Controls.Add(this._host, 0, 0);
            this._table.Controls.Add(this._port, 0, 1);
            this._table.Controls.Add(this._username, 0, 2);
            this._table.Controls.Add(this._password, 0, 3);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _https
            // 
            resources.ApplyResources(this._https, "_https");
            this._https.Checked = false;
            this._https.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._https.CheckEditProperties.Caption = resources.GetString("_https.CheckEditProperties.Caption");
            this._https.IsDescriptionVisible = true;
            this._https.Name = "_https";
            // 
            // _tempUnlockTime
            // 
            resources.ApplyResources(this._tempUnlockTime, "_tempUnlockTime");
            this._tempUnlockTime.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._tempUnlockTime.Name = "_tempUnlockTime";
            // 
            // _connectionTimeout
            // 
            resources.ApplyResources(this._connectionTimeout, "_connectionTimeout");
            this._connectionTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._connectionTimeout.Name = "_connectionTimeout";
            // 
            // _host
            // 
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Name = "_host";
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Name = "_port";
            // 
            // _username
            // 
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Name = "_username";
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = false;
            this._password.Name = "_password";
            this._password.TextEdit1Properties.UseChangedBackColor = true;
            this._password.TextEdit2Properties.UseChangedBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "InnerRangeIntegritiConfigView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._https.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tempUnlockTime.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectionTimeout.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexTextBox _host;
        private Garvanex.Controls.UserControls.GarvanexTextBox _port;
        private Garvanex.Controls.UserControls.GarvanexTextBox _username;
        private Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2 _password;
        private Garvanex.Controls.UserControls.GarvanexTextBox _connectionTimeout;
        private Garvanex.Controls.UserControls.GarvanexTextBox _tempUnlockTime;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _https;
    }
}
