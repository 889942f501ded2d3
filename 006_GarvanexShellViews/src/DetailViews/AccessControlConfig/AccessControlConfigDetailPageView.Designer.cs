namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
    partial class AccessControlConfigDetailPageView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.Controls.GarvanexScrollableControl _container;
        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.UserControls.GarvanexTextBox _title;
        private Controls.UserControls.GarvanexLookupEditBox _type;
        public Controls.UserControls.GarvanexViewHeaderControl Header;
        private Controls.UserControls.GarvanexCheckBox _merge;
        private Garvanex.Views.PlaceHolderView _placeHolder;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessControlConfigDetailPageView));
            this.Header = new Controls.UserControls.GarvanexViewHeaderControl();
            this._container = new Controls.Controls.GarvanexScrollableControl();
            this._table = new Controls.Layouts.GarvanexTableLayoutPanel();
            this._merge = new Controls.UserControls.GarvanexCheckBox();
            this._type = new Controls.UserControls.GarvanexLookupEditBox();
            this._title = new Controls.UserControls.GarvanexTextBox();
            this._placeHolder = new Garvanex.Views.PlaceHolderView();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._merge.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.DrawLine = true;
            this.Header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Edit;
            this.Header.IsFormHeader = true;
            this.Header.Name = "Header";
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._merge, 0, 3);
            this._table.Controls.Add(this._type, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._placeHolder, 0, 2);
            this._table.Name = "_table";
            // 
            // _merge
            // 
            resources.ApplyResources(this._merge, "_merge");
            this._merge.Checked = false;
            this._merge.CheckEditProperties.Caption = resources.GetString("_merge.CheckEditProperties.Caption");
            this._merge.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._merge.IsDescriptionVisible = true;
            this._merge.Name = "_merge";
            // 
            // _type
            // 
            resources.ApplyResources(this._type, "_type");
            this._type.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._type.Name = "_type";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _placeHolder
            // 
            resources.ApplyResources(this._placeHolder, "_placeHolder");
            this._placeHolder.Name = "_placeHolder";
            this._placeHolder.UseDefaultBindings = true;
            // 
            // AccessControlConfigDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Controls.Add(this.Header);
            this.Name = "AccessControlConfigDetailPageView";
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._merge.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
