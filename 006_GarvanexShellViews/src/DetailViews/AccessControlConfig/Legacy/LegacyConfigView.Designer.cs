namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Legacy
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;

    partial class LegacyConfigView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GarvanexTableLayoutPanel _table;
        private GarvanexCheckBox _https;
        private GarvanexTextBox _clientId;
        private GarvanexMemoBox _gallagherClientCerificateThumbprint;
        private GarvanexTextBox _apiKey;
        private GarvanexTextBox _instance;
  
        private GarvanexTextBox _host;
        private GarvanexTextBox _port;
        private GarvanexTextBox _username;
        private GarvanexCheckedPasswordBox2 _password;
        private GarvanexCheckBox _integrationLicense;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources =
                new System.ComponentModel.ComponentResourceManager(typeof(LegacyConfigView));
            this._table = new GarvanexTableLayoutPanel();
            this._https = new GarvanexCheckBox();
            this._clientId = new GarvanexTextBox();
            this._gallagherClientCerificateThumbprint = new GarvanexMemoBox();
            this._apiKey = new GarvanexTextBox();
            this._instance = new GarvanexTextBox();
            this._host = new GarvanexTextBox();
            this._port = new GarvanexTextBox();
            this._username = new GarvanexTextBox();
            this._password = new GarvanexCheckedPasswordBox2();
            this._integrationLicense = new GarvanexCheckBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._https.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._clientId.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gallagherClientCerificateThumbprint.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._apiKey.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._instance.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._integrationLicense.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._integrationLicense, 0, 9);
            this._table.Controls.Add(this._https, 0, 8);
            this._table.Controls.Add(this._clientId, 0, 7);
            this._table.Controls.Add(this._gallagherClientCerificateThumbprint, 0, 6);
            this._table.Controls.Add(this._apiKey, 0, 5);
            this._table.Controls.Add(this._instance, 0, 2);
            this._table.Controls.Add(this._host, 0, 0);
            this._table.Controls.Add(this._port, 0, 1);
            this._table.Controls.Add(this._username, 0, 3);
            this._table.Controls.Add(this._password, 0, 4);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _https
            // 
            resources.ApplyResources(this._https, "_https");
            this._https.Checked = false;
            this._https.CheckEditProperties.Caption = resources.GetString("_https.CheckEditProperties.Caption");
            this._https.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._https.IsDescriptionVisible = true;
            this._https.Name = "_https";
            // 
            // _clientId
            // 
            resources.ApplyResources(this._clientId, "_clientId");
            this._clientId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._clientId.Name = "_clientId";
            // 
            // _gallagherClientCerificateThumbprint
            // 
            resources.ApplyResources(this._gallagherClientCerificateThumbprint, "_gallagherClientCerificateThumbprint");
            this._gallagherClientCerificateThumbprint.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._gallagherClientCerificateThumbprint.MemoEditProperties.PreferredHeightLinesCount = 3;
            this._gallagherClientCerificateThumbprint.MemoEditProperties.ReadOnly = true;
            this._gallagherClientCerificateThumbprint.Name = "_gallagherClientCerificateThumbprint";
            // 
            // _apiKey
            // 
            resources.ApplyResources(this._apiKey, "_apiKey");
            this._apiKey.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._apiKey.Name = "_apiKey";
            // 
            // _instance
            // 
            resources.ApplyResources(this._instance, "_instance");
            this._instance.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._instance.Name = "_instance";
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
            // _integrationLicense
            // 
            resources.ApplyResources(this._integrationLicense, "_integrationLicense");
            this._integrationLicense.Checked = false;
            this._integrationLicense.CheckEditProperties.Caption = resources.GetString("garvanexCheckBox1.CheckEditProperties.Caption");
            this._integrationLicense.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._integrationLicense.IsDescriptionVisible = true;
            this._integrationLicense.Name = "_integrationLicense";
            // 
            // LegacyConfigView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "LegacyConfigView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._https.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._clientId.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gallagherClientCerificateThumbprint.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._apiKey.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._instance.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._integrationLicense.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
