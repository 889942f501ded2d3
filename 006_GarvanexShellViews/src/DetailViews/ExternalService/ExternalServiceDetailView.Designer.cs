namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
	using Garvanex.Controls;
	using Garvanex.Controls.Layouts;
	using Garvanex.Controls.Helpers;

	partial class ExternalServiceDetailView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private GarvanexTableLayoutPanel _innerTableLayoutPanel;
		private Garvanex.Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _externalServiceGroup;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _serverId;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceDetailView));
			_innerTableLayoutPanel = new GarvanexTableLayoutPanel();
			_serverId = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			_externalServiceGroup = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			_titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
			((System.ComponentModel.ISupportInitialize)(Panel)).BeginInit();
			Panel.SuspendLayout();
			ScrollableControl.SuspendLayout();
			_innerTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_serverId.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_externalServiceGroup.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_titleDetailedTextbox.TextEditProperties)).BeginInit();
			this.SuspendLayout();

			Panel.Controls.Add(_innerTableLayoutPanel);
			resources.ApplyResources(Panel, "Panel");

			resources.ApplyResources(ScrollableControl, "ScrollableControl");

			resources.ApplyResources(_innerTableLayoutPanel, "_innerTableLayoutPanel");
			_innerTableLayoutPanel.Controls.Add(_serverId, 0, 1);
			_innerTableLayoutPanel.Controls.Add(_externalServiceGroup, 0, 1);
			_innerTableLayoutPanel.Controls.Add(_titleDetailedTextbox, 0, 0);
			_innerTableLayoutPanel.Name = "_innerTableLayoutPanel";

			resources.ApplyResources(_serverId, "_serverId");
			_serverId.EditMaximumSize = new System.Drawing.Size(380, 0);
			_serverId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_serverId.IconTextEditProperties.Image = null;
			_serverId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			_serverId.IconTextEditProperties.ReadOnly = true;
			_serverId.IsButtonVisible = true;
			_serverId.Name = "_serverId";

			resources.ApplyResources(_externalServiceGroup, "_externalServiceGroup");
			_externalServiceGroup.EditMaximumSize = new System.Drawing.Size(380, 0);
			_externalServiceGroup.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_externalServiceGroup.IconTextEditProperties.Image = null;
			_externalServiceGroup.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			_externalServiceGroup.IconTextEditProperties.ReadOnly = true;
			_externalServiceGroup.IsButtonVisible = true;
			_externalServiceGroup.Name = "_externalServiceGroup";

			resources.ApplyResources(_titleDetailedTextbox, "_titleDetailedTextbox");
			_titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
			_titleDetailedTextbox.Name = "_titleDetailedTextbox";

			resources.ApplyResources(this, "$this");
			this.Name = "ExternalServiceDetailView";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			((System.ComponentModel.ISupportInitialize)(Panel)).EndInit();
			Panel.ResumeLayout(false);
			Panel.PerformLayout();
			ScrollableControl.ResumeLayout(false);
			ScrollableControl.PerformLayout();
			_innerTableLayoutPanel.ResumeLayout(false);
			_innerTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(_serverId.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_externalServiceGroup.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_titleDetailedTextbox.TextEditProperties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
