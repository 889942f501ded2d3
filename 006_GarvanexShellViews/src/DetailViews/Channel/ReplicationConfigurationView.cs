/*
 * Binds the replication settings editor to its view model once the control loads. The
 * alert-recording check box drives the page. Its value is bound both ways, and it decides which
 * fields show: the interval and event-count fields appear only when it is checked, and the offset
 * field and its warning only when it is not.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
	public partial class ReplicationConfigurationView : DetailPageView
	{
		public ReplicationConfigurationView() => InitializeComponent();


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// ViewModel must already be a ReplicationConfigurationViewModel here, or the cast in
			// BindViewModel throws.
			BindViewModel();
		}

		private void BindViewModel()
		{
			var viewModel = (ReplicationConfigurationViewModel)ViewModel;
			// Each editor's EditValue is bound both ways to the view model property named last.
			ControlBindings.AddBinding(_alertRecording.CheckEdit, x => x.EditValue, viewModel, x => x.AlertRecording);
			ControlBindings.AddBinding(_preRecordingInterval.Edit, x => x.EditValue, viewModel, x => x.PreAlertRecordingInterval);
            ControlBindings.AddBinding(_postRecordingInterval.Edit, x => x.EditValue, viewModel, x => x.PostAlertRecordingInterval);
            ControlBindings.AddBinding(_maximalAlertEventCount.Edit, x => x.EditValue, viewModel, x => x.MaximalAlertEventCount);
			ControlBindings.AddBinding(_replicationOffsetDays.Edit, x => x.EditValue, viewModel, x => x.ReplicationOffsetDays);

			ControlBindings.AddOneWayBinding(_preRecordingInterval, x => x.Visible, viewModel, x => x.AlertRecording);
			ControlBindings.AddOneWayBinding(_postRecordingInterval, x => x.Visible, viewModel, x => x.AlertRecording);
			ControlBindings.AddOneWayBinding(_maximalAlertEventCount, x => x.Visible, viewModel, x => x.AlertRecording);
			// The !x converter inverts AlertRecording, so checking the box hides the offset field
			// and its warning.
			ControlBindings.AddOneWayBinding(_replicationOffsetDays, x => x.Visible, viewModel, x => x.AlertRecording, x => !x);
			ControlBindings.AddOneWayBinding(_replicationOffsetWarningLabel, x => x.Visible, viewModel, x => x.AlertRecording, x => !x);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
			// Each key must match the name of a bound view model property, so renaming a property
			// means updating its key too.
			viewModel.FieldNames["PreAlertRecordingInterval"] = _preRecordingInterval.Caption;
			viewModel.FieldNames["PostAlertRecordingInterval"] = _postRecordingInterval.Caption;
			viewModel.FieldNames["MaximalAlertEventCount"] = _maximalAlertEventCount.Caption;
			viewModel.FieldNames["ReplicationOffsetDays"] = _replicationOffsetDays.Caption;
		}
	}
}
