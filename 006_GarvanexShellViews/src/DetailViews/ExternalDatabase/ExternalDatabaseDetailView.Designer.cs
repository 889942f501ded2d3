namespace Garvanex.Shell.Views.DetailViews.ExternalDatabase
{
	partial class ExternalDatabaseDetailView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.GarvanexCheckBox _isEnabled;
		private Garvanex.Controls.UserControls.GarvanexTextBox _maxRecordsToKeep;
		private Garvanex.Controls.UserControls.GarvanexTextBox _maxDaysToKeep;
		private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _dbActionsPanel;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _setupConnection;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _testSchema;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _resetSchema;
		private Garvanex.Controls.UserControls.GarvanexMemoBox _connectionString;
		private Garvanex.Controls.Controls.GarvanexLabel _warnining;
		private Garvanex.Controls.Controls.GarvanexLabel _type;
		private Garvanex.Controls.UserControls.GarvanexTextBox _title;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _useDatabase;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalDatabaseDetailView));
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._isEnabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._maxRecordsToKeep = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._maxDaysToKeep = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._dbActionsPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._setupConnection = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._testSchema = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._useDatabase = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._resetSchema = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._connectionString = new Garvanex.Controls.UserControls.GarvanexMemoBox();
			this._warnining = new Garvanex.Controls.Controls.GarvanexLabel();
			this._type = new Garvanex.Controls.Controls.GarvanexLabel();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.ScrollableControl.Panel.SuspendLayout();
			this.ScrollableControl.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._maxRecordsToKeep.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._maxDaysToKeep.TextEditProperties)).BeginInit();
			this._dbActionsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._connectionString.MemoEditProperties)).BeginInit();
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
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._title, 0, 2);
			this._table.Controls.Add(this._isEnabled, 0, 7);
			this._table.Controls.Add(this._maxRecordsToKeep, 0, 6);
			this._table.Controls.Add(this._maxDaysToKeep, 0, 5);
			this._table.Controls.Add(this._dbActionsPanel, 0, 4);
			this._table.Controls.Add(this._connectionString, 0, 3);
			this._table.Controls.Add(this._warnining, 0, 0);
			this._table.Controls.Add(this._type, 0, 1);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// _isEnabled
			// 
			this._isEnabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isEnabled.Appearance.BackColor")));
			this._isEnabled.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._isEnabled, "_isEnabled");
			this._isEnabled.Checked = false;
			this._isEnabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isEnabled.CheckEditProperties.AutoHeight")));
			this._isEnabled.CheckEditProperties.AutoWidth = true;
			this._isEnabled.CheckEditProperties.Caption = resources.GetString("_isEnabled.CheckEditProperties.Caption");
			this._isEnabled.CheckEditProperties.FullFocusRect = true;
			this._isEnabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._isEnabled.IsDescriptionVisible = true;
			this._isEnabled.Name = "_isEnabled";
			// 
			// _maxRecordsToKeep
			// 
			resources.ApplyResources(this._maxRecordsToKeep, "_maxRecordsToKeep");
			this._maxRecordsToKeep.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._maxRecordsToKeep.Name = "_maxRecordsToKeep";
			// 
			// _maxDaysToKeep
			// 
			resources.ApplyResources(this._maxDaysToKeep, "_maxDaysToKeep");
			this._maxDaysToKeep.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._maxDaysToKeep.Name = "_maxDaysToKeep";
			// 
			// _dbActionsPanel
			// 
			resources.ApplyResources(this._dbActionsPanel, "_dbActionsPanel");
			this._dbActionsPanel.Controls.Add(this._setupConnection);
			this._dbActionsPanel.Controls.Add(this._testSchema);
			this._dbActionsPanel.Controls.Add(this._useDatabase);
			this._dbActionsPanel.Controls.Add(this._resetSchema);
			this._dbActionsPanel.Name = "_dbActionsPanel";
			// 
			// _setupConnection
			// 
			resources.ApplyResources(this._setupConnection, "_setupConnection");
			this._setupConnection.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._setupConnection.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonSecondary;
			this._setupConnection.Name = "_setupConnection";
			// 
			// _testSchema
			// 
			resources.ApplyResources(this._testSchema, "_testSchema");
			this._testSchema.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._testSchema.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonSecondary;
			this._testSchema.Name = "_testSchema";
			// 
			// _useDatabase
			// 
			resources.ApplyResources(this._useDatabase, "_useDatabase");
			this._useDatabase.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._useDatabase.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonSecondary;
			this._useDatabase.Name = "_useDatabase";
			// 
			// _resetSchema
			// 
			resources.ApplyResources(this._resetSchema, "_resetSchema");
			this._resetSchema.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._resetSchema.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonSecondary;
			this._resetSchema.Name = "_resetSchema";
			// 
			// _connectionString
			// 
			resources.ApplyResources(this._connectionString, "_connectionString");
			this._connectionString.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._connectionString.IsDescriptionVisible = false;
			this._connectionString.MemoEditProperties.PreferredHeightLinesCount = 2;
			this._connectionString.MemoEditProperties.ReadOnly = true;
			this._connectionString.Name = "_connectionString";
			// 
			// _warnining
			// 
			this._warnining.AllowHtmlString = true;
			resources.ApplyResources(this._warnining, "_warnining");
			this._warnining.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WarningText;
			this._warnining.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelWarning;
			this._warnining.Name = "_warnining";
			// 
			// _type
			// 
			this._type.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InformationText;
			this._type.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Notes;
			resources.ApplyResources(this._type, "_type");
			this._type.Name = "_type";
			// 
			// ExternalDatabaseDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ExternalDatabaseDetailView";
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ScrollableControl.Panel.ResumeLayout(false);
			this.ScrollableControl.Panel.PerformLayout();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._maxRecordsToKeep.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._maxDaysToKeep.TextEditProperties)).EndInit();
			this._dbActionsPanel.ResumeLayout(false);
			this._dbActionsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._connectionString.MemoEditProperties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
