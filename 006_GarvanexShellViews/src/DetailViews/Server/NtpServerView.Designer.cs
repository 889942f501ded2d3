using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	partial class NtpServerView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
		private Controls.UserControls.GarvanexTextBox _ntpServer;
		private Garvanex.Controls.Controls.GarvanexTextEdit _ntpInterval;
		private Garvanex.Controls.Controls.GarvanexLookupEdit _ntpIntervalUnit;
		private Garvanex.Controls.UserControls.GarvanexLookupEditBox2 _ntpServerMode;
		private Garvanex.Controls.UserControls.GarvanexWrapper _ntpIntervalWrapper;
		private GarvanexFlowLayoutPanel garvanexFlowLayoutPanel1;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NtpServerView));
			this._ntpIntervalWrapper = new Controls.UserControls.GarvanexWrapper();
			this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._ntpInterval = new Garvanex.Controls.Controls.GarvanexTextEdit();
			this._ntpIntervalUnit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._ntpServerMode = new Garvanex.Controls.UserControls.GarvanexLookupEditBox2();
			this._ntpServer = new Controls.UserControls.GarvanexTextBox();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.ScrollableControl.Panel.SuspendLayout();
			this.ScrollableControl.SuspendLayout();
			this._ntpIntervalWrapper.Panel.SuspendLayout();
			this._ntpIntervalWrapper.SuspendLayout();
			this.garvanexFlowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ntpInterval.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ntpIntervalUnit.Properties)).BeginInit();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ntpServerMode.LookUpEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ntpServer.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this._table);
			resources.ApplyResources(this.Panel, "Panel");
			// 
			// ScrollableControl
			// 
			resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
			// 
			// _ntpIntervalWrapper
			// 
			resources.ApplyResources(this._ntpIntervalWrapper, "_ntpIntervalWrapper");
			this._ntpIntervalWrapper.Name = "_ntpIntervalWrapper";
			// 
			// _ntpIntervalWrapper.Panel
			// 
			resources.ApplyResources(this._ntpIntervalWrapper.Panel, "_ntpIntervalWrapper.Panel");
			this._ntpIntervalWrapper.Panel.Controls.Add(this.garvanexFlowLayoutPanel1);
			this._ntpIntervalWrapper.Panel.Name = "Panel";
			this._ntpIntervalWrapper.PanelDockStyle = null;
			// 
			// garvanexFlowLayoutPanel1
			// 
			resources.ApplyResources(this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
			this.garvanexFlowLayoutPanel1.Controls.Add(this._ntpInterval);
			this.garvanexFlowLayoutPanel1.Controls.Add(this._ntpIntervalUnit);
			this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
			// 
			// _ntpInterval
			// 
			this._ntpInterval.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlatBorderLineless;
			this._ntpInterval.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FlatBorderLineless;
			resources.ApplyResources(this._ntpInterval, "_ntpInterval");
			this._ntpInterval.Name = "_ntpInterval";
			this._ntpInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_ntpInterval.Properties.AutoHeight")));
			this._ntpInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_ntpInterval.Properties.Mask.AutoComplete")));
			this._ntpInterval.Properties.Mask.EditMask = resources.GetString("_ntpInterval.Properties.Mask.EditMask");
			this._ntpInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_ntpInterval.Properties.Mask.MaskType")));
			this._ntpInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_ntpInterval.Properties.Mask.ShowPlaceHolders")));
			// 
			// _ntpIntervalUnit
			// 
			this._ntpIntervalUnit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlatBorderLineless;
			this._ntpIntervalUnit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FlatBorderLineless;
			resources.ApplyResources(this._ntpIntervalUnit, "_ntpIntervalUnit");
			this._ntpIntervalUnit.Name = "_ntpIntervalUnit";
			this._ntpIntervalUnit.Properties.AutoHeight = ((bool)(resources.GetObject("_ntpIntervalUnit.Properties.AutoHeight")));
			this._ntpIntervalUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_ntpIntervalUnit.Properties.Buttons"))))}
			);
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._ntpIntervalWrapper, 0, 2);
			this._table.Controls.Add(this._ntpServerMode, 0, 0);
			this._table.Controls.Add(this._ntpServer, 0, 1);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _ntpServerMode
			// 
			resources.ApplyResources(this._ntpServerMode, "_ntpServerMode");
			this._ntpServerMode.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._ntpServerMode.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_ntpServerMode.LookUpEditProperties.AutoHeight")));
			this._ntpServerMode.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_ntpServerMode.LookUpEditProperties.Buttons"))))}
			);
			this._ntpServerMode.Name = "_ntpServerMode";
			// 
			// _ntpServer
			// 
			resources.ApplyResources(this._ntpServer, "_ntpServer");
			this._ntpServer.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._ntpServer.Name = "_ntpServer";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "NtpServerView";
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ScrollableControl.Panel.ResumeLayout(false);
			this.ScrollableControl.Panel.PerformLayout();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			this._ntpIntervalWrapper.Panel.ResumeLayout(false);
			this._ntpIntervalWrapper.Panel.PerformLayout();
			this._ntpIntervalWrapper.ResumeLayout(false);
			this._ntpIntervalWrapper.PerformLayout();
			this.garvanexFlowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ntpInterval.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ntpIntervalUnit.Properties)).EndInit();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ntpServerMode.LookUpEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ntpServer.TextEditProperties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion		
	}
}
