namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
	partial class CopyMultipleDeviceView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyMultipleDeviceView));
			this.InnerSplitContainer = new Garvanex.Controls.Controls.GarvanexSplitContainer();
			this._actionViewCollection = new Garvanex.Views.ViewCollection();
			this._gridViewCollection = new Garvanex.Views.ViewCollection();
			this._splitter = new Garvanex.Controls.Controls.GarvanexSplitterControl();
			this._navigation = new Garvanex.Controls.NavBar.GarvanexNavBarControl();
			this._leftPanel = new Garvanex.Controls.Controls.GarvanexPanel();
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this.Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).BeginInit();
			this.InnerSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._navigation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._leftPanel)).BeginInit();
			this._leftPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this._leftPanel);
			this.Panel.Controls.Add(this._splitter);
			this.Panel.Controls.Add(this._navigation);
			resources.ApplyResources(this.Panel, "Panel");
			// 
			// LeftCommandPanel
			// 
			resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
			// 
			// InnerSplitContainer
			// 
			resources.ApplyResources(this.InnerSplitContainer, "InnerSplitContainer");
			this.InnerSplitContainer.Name = "InnerSplitContainer";
			this.InnerSplitContainer.Panel1.Controls.Add(this._actionViewCollection);
			resources.ApplyResources(this.InnerSplitContainer.Panel1, "InnerSplitContainer.Panel1");
			this.InnerSplitContainer.Panel2.Controls.Add(this._gridViewCollection);
			resources.ApplyResources(this.InnerSplitContainer.Panel2, "InnerSplitContainer.Panel2");
			this.InnerSplitContainer.SplitterPosition = 360;
			// 
			// _actionViewCollection
			// 
			resources.ApplyResources(this._actionViewCollection, "_actionViewCollection");
			this._actionViewCollection.Name = "_actionViewCollection";
			// 
			// _gridViewCollection
			// 
			resources.ApplyResources(this._gridViewCollection, "_gridViewCollection");
			this._gridViewCollection.Name = "_gridViewCollection";
			// 
			// _splitter
			// 
			resources.ApplyResources(this._splitter, "_splitter");
			this._splitter.LookAndFeel.SkinName = "GARVANEX Default";
			this._splitter.Name = "_splitter";
			this._splitter.TabStop = false;
			// 
			// _navigation
			// 
			this._navigation.ActiveGroup = null;
			this._navigation.AllowGlyphSkinning = true;
			resources.ApplyResources(this._navigation, "_navigation");
			this._navigation.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
			this._navigation.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInControl;
			this._navigation.Name = "_navigation";
			this._navigation.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
			this._navigation.OptionsNavPane.ShowExpandButton = false;
			this._navigation.OptionsNavPane.ShowOverflowButton = false;
			this._navigation.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
			this._navigation.View = new Garvanex.Controls.NavBar.GarvanexSkinNavigationPaneViewInfoRegistrator("GARVANEX Default");
			// 
			// _leftPanel
			// 
			this._leftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._leftPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
			this._leftPanel.Controls.Add(this.InnerSplitContainer);
			this._leftPanel.Controls.Add(this._header);
			resources.ApplyResources(this._leftPanel, "_leftPanel");
			this._leftPanel.Name = "_leftPanel";
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Form;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// CopyMultipleDeviceView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MultipleDeviceView";
			this.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).EndInit();
			this.InnerSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._navigation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._leftPanel)).EndInit();
			this._leftPanel.ResumeLayout(false);
			this._leftPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public Garvanex.Controls.Controls.GarvanexSplitContainer InnerSplitContainer;
		public Garvanex.Views.ViewCollection _actionViewCollection;
		public Garvanex.Views.ViewCollection _gridViewCollection;
		private Garvanex.Controls.Controls.GarvanexSplitterControl _splitter;
		public Garvanex.Controls.NavBar.GarvanexNavBarControl _navigation;
		private Garvanex.Controls.Controls.GarvanexPanel _leftPanel;
		private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
	}
}
