namespace Garvanex.Shell.Views.DetailViews.Network
{
	partial class NetworkDetailView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkDetailView));
			this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._localMask = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._publicIp = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.ScrollableControl.SuspendLayout();
			this._innerTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			resources.ApplyResources(this.Panel, "Panel");
			this.Panel.Controls.Add(this._innerTableLayoutPanel);
			// 
			// ScrollableControl
			// 
			resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
			// 
			// _innerTableLayoutPanel
			// 
			resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
			this._innerTableLayoutPanel.Controls.Add(this._localMask, 0, 1);
			this._innerTableLayoutPanel.Controls.Add(this._publicIp, 0, 1);
			this._innerTableLayoutPanel.Controls.Add(this._title, 0, 0);
			this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
			// 
			// _localMask
			// 
			resources.ApplyResources(this._localMask, "_localMask");
			this._localMask.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._localMask.Name = "_localMask";
			// 
			// _publicIp
			// 
			resources.ApplyResources(this._publicIp, "_publicIp");
			this._publicIp.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._publicIp.Name = "_publicIp";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// NetworkDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "NetworkDetailView";
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			this._innerTableLayoutPanel.ResumeLayout(false);
			this._innerTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
		private Controls.UserControls.GarvanexTextBox _title;
		private Controls.UserControls.GarvanexTextBox _localMask;
		private Controls.UserControls.GarvanexTextBox _publicIp;
	}
}
