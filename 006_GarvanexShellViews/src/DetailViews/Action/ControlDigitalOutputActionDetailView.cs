/*
 * Ties the control to its view model. The constructor sets up the output and mode lookup editors
 * so that an empty value shows a placeholder text and a value missing from the list is still
 * accepted. OnBindViewModel reads `_viewModel`, so the ViewModel property must be set before it
 * runs. It then binds the title, the target picker and its change command, and both lookups to the
 * view model's lists and ids.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Data.Formatters;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public partial class ControlDigitalOutputActionDetailView : ActionDetailView
	{
		private ControlDigitalOutputActionDetailViewModel _viewModel;

		public ControlDigitalOutputActionDetailView()
		{
			InitializeComponent();

			_output.LookUpEdit.Properties.DefaultUi();
			_output.LookUpEdit.Properties.FormatForLookupEntry();
			_output.LookUpEdit.HandleEmptyText = true;
			_output.LookUpEdit.HandleNotInList = true;
			_output.LookUpEdit.EmptyText = Resources.DigitalOutput_none;
			// An empty string is the editor's empty value. This matches the view model, which uses
			// string.Empty for "no output".
			_output.LookUpEdit.EmptyValue = string.Empty;

			_mode.LookUpEdit.Properties.DefaultUi();
			_mode.LookUpEdit.Properties.FormatForLookupEntry();
			_mode.LookUpEdit.HandleEmptyText = true;
			_mode.LookUpEdit.HandleNotInList = true;
			_mode.LookUpEdit.EmptyText = Resources.DigitalOutputMode_none;
			_mode.LookUpEdit.EmptyValue = string.Empty;
		}

		public override object ViewModel
		{
			get => _viewModel;
			// Any other type throws InvalidCastException from the cast, while null is stored as
			// is.
			set => _viewModel = (ControlDigitalOutputActionDetailViewModel) value;
		}

		protected override void OnBindViewModel()
		{
			ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title);

			ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, _viewModel, x => x.TargetId);
			// Registers the target box caption under the TargetId key of the view model's
			// FieldNames.
			_viewModel.FieldNames[nameof(_viewModel.TargetId)] = _target.Caption;
			ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeTargetCommand);

			_output.LookUpEdit.Properties.DataSource = _viewModel.Outputs.ToLookupEntryList(x => x.Id, new IdTitlePairFormatter());
			// When the bound OutputId is not among the data source entries, the editor shows the
			// view model's cached OutputTitle instead.
			_output.LookUpEdit.Properties.RepositoryItemLookUpEditManager.HandleNotInList(x => _viewModel.OutputTitle);
			ControlBindings.AddBinding(_output.LookUpEdit, x => x.EditValue, _viewModel, x => x.OutputId);

			// Modes is rebuilt by the view model whenever the output changes, and this data source
			// is built from it at bind time.
			_mode.LookUpEdit.Properties.DataSource = _viewModel.Modes.ToLookupEntryList(x => x.Id, new IdTitlePairFormatter());
			_mode.LookUpEdit.Properties.RepositoryItemLookUpEditManager.HandleNotInList(x => _viewModel.ModeTitle);
			ControlBindings.AddBinding(_mode.LookUpEdit, x => x.EditValue, _viewModel, x => x.ModeId);
		}
	}
}
