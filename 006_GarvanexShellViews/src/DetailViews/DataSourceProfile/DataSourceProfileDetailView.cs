/*
 * Detail page for editing a data source profile's title and database. The designer method lays out
 * a title text box and a read-only database icon box with a button in a table. On load, outside
 * design mode, the view casts its ViewModel, binds the title, database id and select command, maps
 * property names to captions and registers an error manager.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
	public class DataSourceProfileDetailView : DetailPageView
	{
		public DataSourceProfileDetailView()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// Returning before base.OnLoad means the designer runs neither the base load nor the
			// binding.
			if (this.DesignMode)
				return;
			base.OnLoad(e);
			BindViewModel();
		}

		private void BindViewModel()
		{
			// A ViewModel of another type makes this cast throw.
			DataSourceProfileDetailViewModel vm = (DataSourceProfileDetailViewModel)ViewModel;

			ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object, DataSourceProfileDetailViewModel, string>(
				_title.TextEdit,
				x => x.EditValue,
				vm,
				x => x.Title);

			ControlBindings.BindResourceId(
				_database.GarvanexIconTextEditButton.IconTextEdit,
				vm,
				x => x.DatabaseId);

			ControlBindings.AddCommandBinding(
				_database.GarvanexIconTextEditButton.SimpleButton,
				vm,
				x => x.SelectDatabaseCommand);

			// Keys match the bound property names, each mapped to its on-screen caption.
			vm.FieldNames["Title"] = _title.Caption;
			vm.FieldNames["DatabaseId"] = _database.Caption;

			// The error manager takes the same view model as its data source.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
		}

		protected override void Dispose(
			bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceProfileDetailView));
			this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._database = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.ScrollableControl.Panel.SuspendLayout();
			this.ScrollableControl.SuspendLayout();
			this._innerTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._database.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this._innerTableLayout);
			resources.ApplyResources(this.Panel, "Panel");
			resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
			// 
			// _innerTableLayout
			// 
			resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
			this._innerTableLayout.Controls.Add(this._database, 0, 1);
			this._innerTableLayout.Controls.Add(this._title, 0, 0);
			this._innerTableLayout.LineColor = System.Drawing.Color.Empty;
			this._innerTableLayout.LineWidth = 0F;
			this._innerTableLayout.Name = "_innerTableLayout";
			// 
			// _database
			// 
			resources.ApplyResources(this._database, "_database");
			this._database.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._database.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._database.IconTextEditProperties.Image = null;
			this._database.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
			this._database.IconTextEditProperties.ReadOnly = true;
			this._database.IsButtonVisible = true;
			this._database.Name = "_database";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// DataSourceProfileDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DataSourceProfileDetailView";
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ScrollableControl.Panel.ResumeLayout(false);
			this.ScrollableControl.Panel.PerformLayout();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			this._innerTableLayout.ResumeLayout(false);
			this._innerTableLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._database.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _database;
		private Garvanex.Controls.UserControls.GarvanexTextBox _title;
	}
}
