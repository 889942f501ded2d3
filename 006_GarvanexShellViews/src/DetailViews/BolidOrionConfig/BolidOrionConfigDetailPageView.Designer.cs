using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.BolidOrionConfig
{
    partial class BolidOrionConfigDetailPageView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BolidOrionConfigDetailPageView));
            this.Header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            //
            // Header
            //
            resources.ApplyResources(this.Header, "Header");
            //
            // Header.ControlPanel
            //
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.None;
            this.Header.IsFormHeader = true;
            this.Header.Name = "Header";
            //
            // _container
            //
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._container.Panel.Controls.Add(this._table);
            this._container.Panel.Controls.Add(this.Header);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            ((System.Windows.Forms.Panel)(this._container)).TabStop = false;
            //
            // _table
            //
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._host, 0, 1);
            this._table.Controls.Add(this._port, 0, 2);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Name = "_table";
            //
            // _host
            //
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Name = "_host";
            //
            // _title
            //
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            //
            // _port
            //
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Name = "_port";
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "BolidOrionConfigDetailPageView";
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Controls.UserControls.GarvanexViewHeaderControl Header;
        private GarvanexScrollableControl _container;
        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.UserControls.GarvanexTextBox _title;
        private Controls.UserControls.GarvanexTextBox _host;
        private Controls.UserControls.GarvanexTextBox _port;
    }
}
