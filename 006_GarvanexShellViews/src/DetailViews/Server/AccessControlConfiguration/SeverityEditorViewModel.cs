/*
 * Holds an editable copy of one SeverityTableItem's color. Setting TableItem copies the item's
 * values in through Read and resets change tracking. ApplyCommand validates, writes Color back
 * into that same item and raises Saved. CancelCommand only raises Cancelled, so the owning page
 * can load the row again and discard the edit. The page view model handles both events.
 */
using System;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings;
using System.Drawing;
using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;

namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration;

public class SeverityEditorViewModel : ChangeableViewModel
{
	private Color? _color;
	private SeverityTableItem _tableItem;

	public SeverityEditorViewModel(SeverityPageViewModel parent)
	{
		Validation = ValidationType.ValidateOnUpdate;

		ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
		CancelCommand = new HardCommand(ExecuteCancelCommand);
		Parent = parent;

		// Runs Read with no item, so the editor starts with no severity and a transparent color.
		TableItem = null;
	}

	[Command(true)]
	public ICommand ApplyCommand { get; }

	[Command(true)]
	public ICommand CancelCommand { get; }

	[NotifyPropertyChanged(false)]
	[TrackChanges]
	public Color? Color
	{
		get => _color;
		set => SetField2(ref _color, value);
	}

	[NotifyPropertyChanged(false)]
	public bool HasItem => _tableItem != null;

	[NotifyPropertyChanged(false)]
	public bool IsNew { get; private set; }

	public SeverityPageViewModel Parent { get; private set; }

	[UsedImplicitly]
	public SeverityTableItem TableItem
	{
		get => _tableItem;
		set
		{
			_tableItem = value;
			// Every assignment, even of the same item, reads the values again and discards edits
			// that were not applied.
			Read();
		}
	}

	public Severity? Severity { get; private set; }

	public event EventHandler<EditItemEventArgs> Cancelled;
	public event EventHandler<EditItemEventArgs> Saved;

	protected virtual void OnCancelled(EditItemEventArgs e)
	{
		Cancelled?.Invoke(this, e);
	}

	protected virtual void OnSaved(EditItemEventArgs e)
	{
		Saved?.Invoke(this, e);
	}

	private bool CanExecuteApplyCommand() => HasItem;

	private void ExecuteApplyCommand()
	{
		if (!HasItem)
			return;

		if (!Validate())
		{
			RaiseValidationError();
			return;
		}

		// Writes into the shared item instance, so the table row changes at once and the item
		// rebuilds its icon.
		_tableItem.Color = Color.Value;

		OnSaved(new EditItemEventArgs(_tableItem));
		// Reading after Saved makes the applied values the new baseline, so IsChanged becomes
		// false.
		Read();
	}

	private void ExecuteCancelCommand()
	{
		OnCancelled(new EditItemEventArgs(_tableItem));
	}

	private void Read()
	{
		if (_tableItem != null)
		{
			IsNew = _tableItem.IsNew;
			Severity = _tableItem.Severity;
			Color = _tableItem.Color;
		}
		else
		{
			Severity = null;
			Color = System.Drawing.Color.Transparent;
		}

		ResetChanges();
		this.NotifyProperties(true);
		UpdateState();
	}

	#region Nested type: EditItemEventArgs

	public class EditItemEventArgs : EventArgs
	{
		public EditItemEventArgs(SeverityTableItem item)
		{
			Item = item;
		}

		public SeverityTableItem Item { get; private set; }
	}

	#endregion
}
