using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.RiscoLightSys
{
    partial class RiscoLightSysConfigView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RiscoLightSysConfigView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._commandTimeOut = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._remoteId = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._remoteAccessCode = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._commandTimeOut.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remoteId.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remoteAccessCode.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._commandTimeOut, 0, 4);
            this._table.Controls.Add(this._remoteId, 0, 2);
            this._table.Controls.Add(this._remoteAccessCode, 0, 3);
            this._table.Controls.Add(this._host, 0, 0);
            this._table.Controls.Add(this._port, 0, 1);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _commandTimeOut
            // 
            resources.ApplyResources(this._commandTimeOut, "_commandTimeOut");
            this._commandTimeOut.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._commandTimeOut.Name = "_commandTimeOut";
            // 
            // _remoteId
            // 
            resources.ApplyResources(this._remoteId, "_remoteId");
            this._remoteId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._remoteId.Name = "_remoteId";
            // 
            // _remoteAccessCode
            // 
            resources.ApplyResources(this._remoteAccessCode, "_remoteAccessCode");
            this._remoteAccessCode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._remoteAccessCode.Name = "_remoteAccessCode";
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
            // RiscoLightSysConfigView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "RiscoLightSysConfigView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._commandTimeOut.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remoteId.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remoteAccessCode.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GarvanexTableLayoutPanel _table;
        private GarvanexTextBox _host;
        private GarvanexTextBox _port;
        private GarvanexTextBox _remoteId;
        private GarvanexTextBox _remoteAccessCode;
        private GarvanexTextBox _commandTimeOut;
    }
}
