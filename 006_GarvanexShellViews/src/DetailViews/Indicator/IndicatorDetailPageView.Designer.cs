namespace Garvanex.Shell.Views.DetailViews.Indicator
{
	partial class IndicatorDetailPageView
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndicatorDetailPageView));
			this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			this._states = new IndicatorStatesPageView();
			this.garvanexHeading21 = new Garvanex.Controls.UserControls.GarvanexHeading2();
			this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._saveState = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._container.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._saveState.CheckEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			// 
			// Header.Panel
			// 
			resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
			// 
			// _container
			// 
			this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Fill;
			this._container.Panel.Controls.Add(this._states);
			this._container.Panel.Controls.Add(this.garvanexHeading21);
			this._container.Panel.Controls.Add(this.garvanexLine1);
			this._container.Panel.Controls.Add(this._table);
			resources.ApplyResources(this._container, "_container");
			this._container.Name = "_container";
			this._container.TabStop = false;
			// 
			// _states
			// 
			resources.ApplyResources(this._states, "_states");
			this._states.Name = "_states";
			// 
			// garvanexHeading21
			// 
			resources.ApplyResources(this.garvanexHeading21, "garvanexHeading21");
			this.garvanexHeading21.Name = "garvanexHeading21";
			// 
			// garvanexLine1
			// 
			resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
			this.garvanexLine1.LineWidth = 1;
			this.garvanexLine1.Name = "garvanexLine1";
			this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.BackColor = System.Drawing.Color.Transparent;
			this._table.Controls.Add(this._saveState, 0, 2);
			this._table.Controls.Add(this._server, 0, 1);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.Name = "_table";
			// 
			// _server
			// 
			resources.ApplyResources(this._server, "_server");
			this._server.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._server.IconTextEditProperties.Image = null;
			this._server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._server.IconTextEditProperties.ReadOnly = true;
			this._server.IsButtonVisible = true;
			this._server.Name = "_server";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// _saveState
			// 
			this._saveState.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_sum.Appearance.BackColor")));
			this._saveState.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._saveState, "_saveState");
			this._saveState.Checked = false;
			this._saveState.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_sum.CheckEditProperties.AutoHeight")));
			this._saveState.CheckEditProperties.AutoWidth = true;
			this._saveState.CheckEditProperties.Caption = resources.GetString("_sum.CheckEditProperties.Caption");
			this._saveState.CheckEditProperties.FullFocusRect = true;
			this._saveState.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._saveState.IsDescriptionVisible = true;
			this._saveState.Name = "_saveState";
			// 
			// IndicatorDetailPageView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._container);
			this.Name = "IndicatorDetailPageView";
			this.Controls.SetChildIndex(this.Header, 0);
			this.Controls.SetChildIndex(this._container, 0);
			this._container.ResumeLayout(false);
			this._container.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._saveState.CheckEditProperties)).EndInit();
			this.ResumeLayout(false);
		}

		private Garvanex.Controls.Controls.GarvanexScrollableControl _container;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.GarvanexTextBox _title;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _server;
		private Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;
		private IndicatorStatesPageView _states;
		private Garvanex.Controls.UserControls.GarvanexHeading2 garvanexHeading21;
		private Garvanex.Controls.UserControls.GarvanexCheckBox _saveState;
	}
}
