/*
 * Shows and edits the settings of one web page entry: title, icon, address, domain lock,
 * certificate, download and popup options, and tab and monitor visibility. The constructor builds
 * the controls and hooks the bind and unbind events. When a WebPageDetailViewModel is bound,
 * OnViewModelBinding links each control to its property and adds an error display. Unbinding
 * clears those links. The address box also gets a field menu and popup offering one placeholder
 * token.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Tools;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.WebPage
{
	public class WebPageDetailView : GarvanexXtraView
	{
		public WebPageDetailView()
		{
			this.InitializeComponent();

			// The base view presumably uses this type to decide which view model may be bound
			// here.
			this.ViewModelType = typeof(WebPageDetailViewModel);

			this.ViewModelBinding += this.OnViewModelBinding;
			this.ViewModelUnbinding += this.WebPageDetailView_ViewModelUnbinding;

			// Each call to GetFieldMap builds a new array, so the menu and the popup manager each
			// get their own copy of the same one-entry map.
			FieldMenu.CreateAndAttach(_address.Edit, GetFieldMap());

			FieldPopupManager.Create(this, GetFieldMap()).Register(_address.Edit);
		}

		/// <summary>
		/// Each entry maps a placeholder to itself, so the inserted text is the same token the user
		/// picks.
		/// </summary>
		private static ICollection<KeyValuePair<string, string>> GetFieldMap()
		{
			return new[]
			{
				new KeyValuePair<string, string>("{HTTP_API_PORT}", "{HTTP_API_PORT}"),
			};
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			WebPageDetailViewModel vm = (WebPageDetailViewModel) this.ViewModel;

			this.ControlBindings.AddBinding(_title.Edit, m => m.EditValue, vm, m => m.Title, DataSourceUpdateMode.OnPropertyChanged);

			// One-way only, so the view model's IconId drives the shown image. A null id, or an id
			// missing from the bitmap cache, shows no image; otherwise the cached Bitmap is shown.
			this.ControlBindings.AddOneWayBinding(_icon.GarvanexIconTextEditButton.IconTextEdit, m => m.Image, vm, m => m.IconId,
				id => id == null ? null : UiGlobals.BitmapCache.TryGetValue(id, out Bitmap image) ? image : null);
			this.ControlBindings.AddCommandBinding(_icon.GarvanexIconTextEditButton.SimpleButton, vm.SelectIconCommand);

			this.ControlBindings.AddBinding(_address.Edit, m => m.EditValue, vm, m => m.Address, DataSourceUpdateMode.OnPropertyChanged);

			this.ControlBindings.AddBinding(_lockDomain.Edit, m => m.EditValue, vm, m => m.LockDomain, DataSourceUpdateMode.OnPropertyChanged);

			this.ControlBindings.AddBinding(_ignoreCertificateErrors.Edit, m => m.EditValue, vm, m => m.IgnoreCertificates, DataSourceUpdateMode.OnPropertyChanged);

			this.ControlBindings.AddBinding(_allowDownloads.Edit, m => m.EditValue, vm, m => m.AllowDownloads, DataSourceUpdateMode.OnPropertyChanged);
			this.ControlBindings.AddBinding(_allowAlertPopups.Edit, m => m.EditValue, vm, m => m.AllowAlertPopups, DataSourceUpdateMode.OnPropertyChanged);
			this.ControlBindings.AddBinding(_allowUrlPopups.Edit, m => m.EditValue, vm, m => m.AllowUrlPopups, DataSourceUpdateMode.OnPropertyChanged);

			this.ControlBindings.AddBinding(_showInSeparateTab.Edit, m => m.EditValue, vm, m => m.ShowInSeparateTab, DataSourceUpdateMode.OnPropertyChanged);
			this.ControlBindings.AddBinding(_hideInMonitor.Edit, m => m.EditValue, vm, m => m.HideInMonitor, DataSourceUpdateMode.OnPropertyChanged);

			// Showing in a separate tab disables the hide-in-monitor box and forces HideInMonitor
			// to false. Unchecking re-enables the box but leaves its value false until the user
			// changes it.
			this.ControlBindings.AddActionPropertyBinding(this, vm, m => m.ShowInSeparateTab, (v, b) =>
			{
				_hideInMonitor.Enabled = !b;
				if (b)
					vm.HideInMonitor = false;
			});

			// The view model gets the on-screen captions for Title and Address before the error
			// manager, which uses the view model as its data source, is registered.
			vm.FieldNames["Title"] = _title.Caption;
			vm.FieldNames["Address"] = _address.Caption;
			this.ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = vm});
		}

		private void WebPageDetailView_ViewModelUnbinding(object sender, EventArgs e)
		{
			// Removes the bindings added in OnViewModelBinding, so binding a later view model does
			// not leave links to the old one.
			this.ControlBindings.Clear();
		}

		/// <summary> 
		/// Clean up any resources being used. 
		/// </summary> 
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so here it stays null and this branch
			// is skipped.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
			this.Header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this.Panel = new System.Windows.Forms.Panel();
			this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._allowUrlPopups = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._allowAlertPopups = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._showInSeparateTab = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._allowDownloads = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._ignoreCertificateErrors = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._lockDomain = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._address = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._icon = new Garvanex.Controls.UserControls.GarvanexIconBox();
			this._hideInMonitor = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._container.Panel.SuspendLayout();
			this._container.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._allowUrlPopups.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._allowAlertPopups.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._showInSeparateTab.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._allowDownloads.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ignoreCertificateErrors.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lockDomain.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._address.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hideInMonitor.CheckEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			// 
			// Header.Panel
			// 
			resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
			this.Header.ControlPanel.Name = "Panel";
			this.Header.DrawLine = true;
			this.Header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.DescriptionHeader;
			this.Header.IsFormHeader = true;
			this.Header.Name = "Header";
			// 
			// Panel
			// 
			resources.ApplyResources(this.Panel, "Panel");
			this.Panel.Name = "Panel";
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
			this._table.Controls.Add(this._hideInMonitor, 0, 9);
			this._table.Controls.Add(this._allowUrlPopups, 0, 7);
			this._table.Controls.Add(this._allowAlertPopups, 0, 6);
			this._table.Controls.Add(this._showInSeparateTab, 0, 8);
			this._table.Controls.Add(this._allowDownloads, 0, 5);
			this._table.Controls.Add(this._ignoreCertificateErrors, 0, 4);
			this._table.Controls.Add(this._lockDomain, 0, 3);
			this._table.Controls.Add(this._address, 0, 2);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.Controls.Add(this._icon, 0, 1);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _allowUrlPopups
			// 
			this._allowUrlPopups.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_allowUrlPopups.Appearance.BackColor")));
			this._allowUrlPopups.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._allowUrlPopups, "_allowUrlPopups");
			this._allowUrlPopups.Checked = false;
			// 
			// _allowUrlPopups.CheckEditProperties
			// 
			this._allowUrlPopups.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_allowUrlPopups.CheckEditProperties.AutoHeight")));
			this._allowUrlPopups.CheckEditProperties.AutoWidth = true;
			this._allowUrlPopups.CheckEditProperties.Caption = resources.GetString("_allowUrlPopups.CheckEditProperties.Caption");
			this._allowUrlPopups.CheckEditProperties.FullFocusRect = true;
			this._allowUrlPopups.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._allowUrlPopups.IsDescriptionVisible = true;
			this._allowUrlPopups.Name = "_allowUrlPopups";
			// 
			// _allowAlertPopups
			// 
			this._allowAlertPopups.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_allowAlertPopups.Appearance.BackColor")));
			this._allowAlertPopups.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._allowAlertPopups, "_allowAlertPopups");
			this._allowAlertPopups.Checked = false;
			// 
			// _allowAlertPopups.CheckEditProperties
			// 
			this._allowAlertPopups.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_allowAlertPopups.CheckEditProperties.AutoHeight")));
			this._allowAlertPopups.CheckEditProperties.AutoWidth = true;
			this._allowAlertPopups.CheckEditProperties.Caption = resources.GetString("_allowAlertPopups.CheckEditProperties.Caption");
			this._allowAlertPopups.CheckEditProperties.FullFocusRect = true;
			this._allowAlertPopups.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._allowAlertPopups.IsDescriptionVisible = true;
			this._allowAlertPopups.Name = "_allowAlertPopups";
			// 
			// _showInSeparateTab
			// 
			this._showInSeparateTab.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_showInSeparateTab.Appearance.BackColor")));
			this._showInSeparateTab.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._showInSeparateTab, "_showInSeparateTab");
			this._showInSeparateTab.Checked = false;
			// 
			// _showInSeparateTab.CheckEditProperties
			// 
			this._showInSeparateTab.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_showInSeparateTab.CheckEditProperties.AutoHeight")));
			this._showInSeparateTab.CheckEditProperties.AutoWidth = true;
			this._showInSeparateTab.CheckEditProperties.Caption = resources.GetString("_showInSeparateTab.CheckEditProperties.Caption");
			this._showInSeparateTab.CheckEditProperties.FullFocusRect = true;
			this._showInSeparateTab.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._showInSeparateTab.IsDescriptionVisible = true;
			this._showInSeparateTab.Name = "_showInSeparateTab";
			// 
			// _allowDownloads
			// 
			this._allowDownloads.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_allowDownloads.Appearance.BackColor")));
			this._allowDownloads.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._allowDownloads, "_allowDownloads");
			this._allowDownloads.Checked = false;
			// 
			// _allowDownloads.CheckEditProperties
			// 
			this._allowDownloads.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_allowDownloads.CheckEditProperties.AutoHeight")));
			this._allowDownloads.CheckEditProperties.AutoWidth = true;
			this._allowDownloads.CheckEditProperties.Caption = resources.GetString("_allowDownloads.CheckEditProperties.Caption");
			this._allowDownloads.CheckEditProperties.FullFocusRect = true;
			this._allowDownloads.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._allowDownloads.IsDescriptionVisible = true;
			this._allowDownloads.Name = "_allowDownloads";
			// 
			// _ignoreCertificateErrors
			// 
			this._ignoreCertificateErrors.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_ignoreCertificateErrors.Appearance.BackColor")));
			this._ignoreCertificateErrors.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._ignoreCertificateErrors, "_ignoreCertificateErrors");
			this._ignoreCertificateErrors.Checked = false;
			// 
			// _ignoreCertificateErrors.CheckEditProperties
			// 
			this._ignoreCertificateErrors.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_ignoreCertificateErrors.CheckEditProperties.AutoHeight")));
			this._ignoreCertificateErrors.CheckEditProperties.AutoWidth = true;
			this._ignoreCertificateErrors.CheckEditProperties.Caption = resources.GetString("_ignoreCertificateErrors.CheckEditProperties.Caption");
			this._ignoreCertificateErrors.CheckEditProperties.FullFocusRect = true;
			this._ignoreCertificateErrors.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._ignoreCertificateErrors.IsDescriptionVisible = true;
			this._ignoreCertificateErrors.Name = "_ignoreCertificateErrors";
			// 
			// _lockDomain
			// 
			this._lockDomain.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_lockDomain.Appearance.BackColor")));
			this._lockDomain.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._lockDomain, "_lockDomain");
			this._lockDomain.Checked = false;
			// 
			// _lockDomain.CheckEditProperties
			// 
			this._lockDomain.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_lockDomain.CheckEditProperties.AutoHeight")));
			this._lockDomain.CheckEditProperties.AutoWidth = true;
			this._lockDomain.CheckEditProperties.Caption = resources.GetString("_lockDomain.CheckEditProperties.Caption");
			this._lockDomain.CheckEditProperties.FullFocusRect = true;
			this._lockDomain.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._lockDomain.IsDescriptionVisible = true;
			this._lockDomain.Name = "_lockDomain";
			// 
			// _address
			// 
			resources.ApplyResources(this._address, "_address");
			this._address.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._address.Name = "_address";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// _icon
			// 
			resources.ApplyResources(this._icon, "_icon");
			this._icon.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._icon.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._icon.IsButtonVisible = true;
			this._icon.Name = "_icon";
			// 
			// _hideInMonitor
			// 
			this._hideInMonitor.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("garvanexCheckBox1.Appearance.BackColor")));
			this._hideInMonitor.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._hideInMonitor, "_hideInMonitor");
			this._hideInMonitor.Checked = false;
			// 
			// _hideInMonitor.CheckEditProperties
			// 
			this._hideInMonitor.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("garvanexCheckBox1.CheckEditProperties.AutoHeight")));
			this._hideInMonitor.CheckEditProperties.AutoWidth = true;
			this._hideInMonitor.CheckEditProperties.Caption = resources.GetString("garvanexCheckBox1.CheckEditProperties.Caption");
			this._hideInMonitor.CheckEditProperties.FullFocusRect = true;
			this._hideInMonitor.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._hideInMonitor.IsDescriptionVisible = true;
			this._hideInMonitor.Name = "_hideInMonitor";
			// 
			// WebPageDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._container);
			this.Controls.Add(this.Header);
			this.Name = "WebPageDetailView";
			this._container.Panel.ResumeLayout(false);
			this._container.Panel.PerformLayout();
			this._container.ResumeLayout(false);
			this._container.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._allowUrlPopups.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._allowAlertPopups.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._showInSeparateTab.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._allowDownloads.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ignoreCertificateErrors.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lockDomain.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._address.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hideInMonitor.CheckEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private IContainer components;
		private GarvanexScrollableControl _container;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
		private GarvanexTextBox _title;
		public GarvanexViewHeaderControl Header;
		private GarvanexTextBox _address;
		private Panel Panel;
		private GarvanexCheckBox _ignoreCertificateErrors;
		private GarvanexCheckBox _lockDomain;
		private GarvanexCheckBox _showInSeparateTab;
		private GarvanexCheckBox _allowDownloads;
		private GarvanexIconBox _icon;
		private GarvanexCheckBox _allowUrlPopups;
		private GarvanexCheckBox _allowAlertPopups;
		private GarvanexCheckBox _hideInMonitor;
	}
}
