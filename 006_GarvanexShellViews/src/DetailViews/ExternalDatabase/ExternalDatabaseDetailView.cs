/*
 * Shows and edits one external database's settings by binding the controls built in the designer
 * file to an ExternalDatabaseDetailViewModel. OnLoad does no binding in design mode; otherwise it
 * calls BindViewModel after the base page loads. BindViewModel sets up one-way display bindings,
 * edit bindings, visibility keyed to the database type, and four button commands. It then fills
 * the view model's FieldNames with control captions.
 */
using System;
using static CentralServer.ExternalDatabase;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.Common.ExternalDatabases;

namespace Garvanex.Shell.Views.DetailViews.ExternalDatabase
{
	public partial class ExternalDatabaseDetailView : DetailPageView
	{
		public ExternalDatabaseDetailView()
		{
			// InitializeComponent must run before OnLoad, since BindViewModel uses the controls it
			// creates.
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// Returning before base.OnLoad means the designer neither loads the base page nor
			// binds, so the cast in BindViewModel is never reached there.
			if (DesignMode)
			{
				return;
			}

			base.OnLoad(e);
			BindViewModel();
		}

		private void BindViewModel()
		{
			// The cast throws if ViewModel holds any other type, so this view needs exactly this
			// view model.
			var viewModel = (ExternalDatabaseDetailViewModel)ViewModel;

			// The enum is shown through the display-name formatter rather than as its raw member
			// name.
			ControlBindings.AddOneWayBinding(_type, x => x.Text, viewModel, x => x.ExternalDatabaseType,
				(ExternalDatabaseType x) => (object)Conversion.FormatWith(x, Globals.Formatters.EnumDisplayNameFormatter, null));
			ControlBindings.AddOneWayNotifyPropertyChangedBinding(_warnining, x => x.Text, viewModel, x => x.Warning, (Func<string, string>)null);
			// The negation makes the warning label visible only while IsServiceAvailable is false:
			// false gives Visible true.
			ControlBindings.AddOneWayNotifyPropertyChangedBinding(_warnining, x => x.Visible, viewModel, x => x.IsServiceAvailable, (bool x) => !x);

			// OnPropertyChanged sends each edit back to the view model at once rather than when
			// focus leaves the control.
			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title,
				(Func<string, object>)null, (Func<object, string>)null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
			ControlBindings.AddBinding(_title.TextEdit, x => x.Enabled, viewModel, x => x.IsTitleEditable,
				(Func<bool, object>)null, (Func<object, bool>)null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
			ControlBindings.AddBinding(_connectionString.MemoEdit, x => x.EditValue, viewModel, x => x.DisplayConnectionInfo,
				(Func<string, object>)null, (Func<object, string>)null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
			ControlBindings.AddBinding(_maxDaysToKeep.TextEdit, x => x.EditValue, viewModel, x => x.MaxDaysToKeep,
				(Func<int, object>)null, (Func<object, int>)null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
			ControlBindings.AddBinding(_maxRecordsToKeep.TextEdit, x => x.EditValue, viewModel, x => x.MaxRecordsToKeep,
				(Func<long, object>)null, (Func<object, long>)null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
			ControlBindings.AddBinding(_isEnabled.CheckEdit, x => x.EditValue, viewModel, x => x.IsEnabled,
				(Func<bool, object>)null, (Func<object, bool>)null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);

			ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.DatabaseType, (c, p) =>
			{
				// The default DatabaseType counts as having no schema, which hides the test and
				// reset buttons and the retention and enabled fields; any other value shows them.
				bool isSchemaSupported = p != default(DatabaseType);
				_testSchema.Visible = isSchemaSupported;
				_resetSchema.Visible = isSchemaSupported;
				_maxDaysToKeep.Visible = isSchemaSupported;
				_maxRecordsToKeep.Visible = isSchemaSupported;
				_isEnabled.Visible = isSchemaSupported;
			});

			// Each button's Enabled and Visible follow its command; _useDatabase runs the repair
			// command.
			ControlBindings.AddCommandBinding(_setupConnection, viewModel, x => x.SetupConnectionCommand, BindingOptions.Enabled, BindingOptions.Visible);
			ControlBindings.AddCommandBinding(_testSchema, viewModel, x => x.TestDatabaseCommand, BindingOptions.Enabled, BindingOptions.Visible);
			ControlBindings.AddCommandBinding(_useDatabase, viewModel, x => x.RepairDatabaseCommand, BindingOptions.Enabled, BindingOptions.Visible);
			ControlBindings.AddCommandBinding(_resetSchema, viewModel, x => x.ResetDatabaseCommand, BindingOptions.Enabled, BindingOptions.Visible);

			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

			// FieldNames maps view model property names to the captions shown on screen, so
			// ConnectionString maps to the read-only memo's caption.
			viewModel.FieldNames["Title"] = _title.Caption;
			viewModel.FieldNames["ConnectionString"] = _connectionString.Caption;
			viewModel.FieldNames["MaxDaysToKeep"] = _maxDaysToKeep.Caption;
			viewModel.FieldNames["MaxRecordsToKeep"] = _maxRecordsToKeep.Caption;

			new DxPropertyErrorManager(this).DataSource = viewModel;
		}
	}
}
