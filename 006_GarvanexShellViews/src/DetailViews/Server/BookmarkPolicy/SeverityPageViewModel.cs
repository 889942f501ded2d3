/*
 * Edits a map from severity to color as a list of table rows. Load builds two separate sets of
 * items from Severities. _list keeps the loaded values as a baseline, and TableViewModel.Items
 * holds the rows the user edits. Selecting a row loads it into the editor. Saved and Cancelled
 * from the editor are handled here, and Save rebuilds Severities from the rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using System.Linq;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;

[View(typeof(SeverityPageView))]
public class SeverityPageViewModel : PageViewModel
{
	public Dictionary<Severity, System.Drawing.Color> Severities { get; set; }

	/// <summary>
	/// Baseline copies; these items never reach the editor, so applying a color leaves them
	/// untouched.
	/// </summary>
	private readonly List<SeverityTableItem> _list = new();
	private readonly EqualityComparer _comparer;
	public SeverityPageViewModel()
	{
		_comparer = new EqualityComparer();

		_comparer.Clear<SeverityTableItem>();

		// Two rows count as equal only when both Severity and Color match, so the page is changed
		// once any row, in order, differs.
		_comparer.AddProperty<SeverityTableItem, Severity>(model => model.Severity);
		_comparer.AddProperty<SeverityTableItem, System.Drawing.Color>(model => model.Color);

		EditorViewModel = new AccessControlConfiguration.SeverityEditorViewModel(this);

		TableViewModel = new SeverityTableViewModel();
		TableViewModel.CurrentChanged += SeverityTableViewModelCurrentChanged;
		TableViewModel.Items.ListChanged += Items_ListChanged;

		EditorViewModel.Saved += SeverityEditorViewModel_Saved;
		EditorViewModel.Cancelled += SeverityEditorViewModel_Cancelled;

		RegisterGetIsChangedDelegate(GetIsListChanged, null);
	}

	public AccessControlConfiguration.SeverityEditorViewModel EditorViewModel { get; private set; }

	public SeverityTableViewModel TableViewModel { get; private set; }

	public override void Load()
	{
		_list.Clear();
		TableViewModel.Items.Clear();

		// Sorted by key so row order is stable; Severities must be set before Load runs.
		foreach (KeyValuePair<Severity, System.Drawing.Color> pair in Severities.OrderBy(x => x.Key))
		{
			_list.Add(new SeverityTableItem { Color = pair.Value, Severity = pair.Key });
			TableViewModel.Items.Add(new SeverityTableItem { Color = pair.Value, Severity = pair.Key });
		}
	}

	public override void Save()
	{
		// ToDictionary throws if two rows share a severity.
		Severities = TableViewModel.Items.OrderBy(x => x.Severity).ToDictionary(x => x.Severity, x => x.Color);
	}

	private bool GetIsListChanged()
	{
		return !_list.SequenceEqual(TableViewModel.Items, _comparer.GetComparer<SeverityTableItem>());
	}

	private void SeverityEditorViewModel_Cancelled(object sender, AccessControlConfiguration.SeverityEditorViewModel.EditItemEventArgs e)
	{
		EditorViewModel.TableItem = TableViewModel.Current;
	}

	private void SeverityEditorViewModel_Saved(object sender, AccessControlConfiguration.SeverityEditorViewModel.EditItemEventArgs e)
	{
		if (e.Item.IsNew)
		{
			// A new item goes right after the current row. With the current row at index 2 it is
			// inserted at 3; with no current row the index starts at -1, so it is inserted at 0.
			var index = TableViewModel.Current != null ? TableViewModel.Items.IndexOf(TableViewModel.Current) : -1;
			TableViewModel.Items.Insert(++index, e.Item);
			e.Item.IsNew = false;
			TableViewModel.Current = e.Item;
		}

		TableViewModel.Items.ResetBindings();
	}

	private void SeverityTableViewModelCurrentChanged(object sender, System.EventArgs e)
	{
		EditorViewModel.TableItem = TableViewModel.Current;
	}

	private void Items_ListChanged(object sender, ListChangedEventArgs e)
	{
		Update();
	}
}
