namespace Garvanex.Shell.Views.DetailViews.Channel
{
	partial class WebPageDetailView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebPageDetailView));
			this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._autoRefreshInterval = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._ignoreCertificateErrors = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.ScrollableControl.SuspendLayout();
			this.garvanexTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._autoRefreshInterval.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ignoreCertificateErrors.CheckEditProperties)).BeginInit();
			this.SuspendLayout();

			this.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
			resources.ApplyResources(this.Panel, "Panel");
			resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
			// 
			// garvanexTableLayoutPanel1
			// 
			resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
			this.garvanexTableLayoutPanel1.Controls.Add(this._autoRefreshInterval, 0, 1);
			this.garvanexTableLayoutPanel1.Controls.Add(this._ignoreCertificateErrors, 0, 0);
			this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
			// 
			// _autoRefreshInterval
			// 
			resources.ApplyResources(this._autoRefreshInterval, "_autoRefreshInterval");
			this._autoRefreshInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._autoRefreshInterval.Name = "_autoRefreshInterval";
			// 
			// _ignoreCertificateErrors
			// 
			this._ignoreCertificateErrors.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_ignoreCertificateErrors.Appearance.BackColor")));
			this._ignoreCertificateErrors.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._ignoreCertificateErrors, "_ignoreCertificateErrors");
			this._ignoreCertificateErrors.Checked = false;
			this._ignoreCertificateErrors.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_ignoreCertificateErrors.CheckEditProperties.AutoHeight")));
			this._ignoreCertificateErrors.CheckEditProperties.AutoWidth = true;
			this._ignoreCertificateErrors.CheckEditProperties.Caption = resources.GetString("_ignoreCertificateErrors.CheckEditProperties.Caption");
			this._ignoreCertificateErrors.CheckEditProperties.FullFocusRect = true;
			this._ignoreCertificateErrors.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._ignoreCertificateErrors.IsDescriptionVisible = true;
			this._ignoreCertificateErrors.Name = "_ignoreCertificateErrors";
			// 
			// WebPageDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "WebPageDetailView";
			this.Controls.SetChildIndex(this.ScrollableControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			this.garvanexTableLayoutPanel1.ResumeLayout(false);
			this.garvanexTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._autoRefreshInterval.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ignoreCertificateErrors.CheckEditProperties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
		private Garvanex.Controls.UserControls.GarvanexTextBox _autoRefreshInterval;
		private Garvanex.Controls.UserControls.GarvanexCheckBox _ignoreCertificateErrors;
	}
}
