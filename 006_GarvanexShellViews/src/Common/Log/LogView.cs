/*
 * Shows a view model's log entries as a tree that can be filtered. It listens to the view model's
 * Events list, subscribing on bind and unsubscribing on unbind. Each LogLine becomes a root row
 * plus child rows, kept in a BindingList that the tree list is bound to through Id and ParentId.
 * Row colour follows severity, and the header search box hides rows that don't match. A context
 * menu toggles auto refresh and autoscroll and offers clear and copy; autoscroll stays on only
 * while the last row is in view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Logging;
using Garvanex.Infrastructure.Utililities;

using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Columns.ColumnPanelHelpers;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;


namespace Garvanex.Shell.Views.Common.Log
{
	public partial class LogView : Garvanex.Controls.Controls.GarvanexXtraView, Garvanex.Infrastructure.Bindings.IDialogView
	{
		#region Fields
		/// <summary>
		/// Rows are removed and renumbered by SourceId, which must keep matching the index of their
		/// LogLine in the view model's Events list.
		/// </summary>
		private readonly BindingList<LogTreeItem> _logTreeItems = new BindingList<LogTreeItem>();
		/// <summary>
		/// Last id handed out by GetNextId, shared by root and child rows.
		/// </summary>
		private uint _id = 0;

		/// <summary>
		/// Cleared by TopVisibleNodeIndexChanged when the user scrolls away from the bottom, and
		/// set again on returning there.
		/// </summary>
		private bool _autoScroll = true;
		private bool _autoExpand = false;

		/// <summary>
		/// Set during Events_ListChanged so scroll events raised by row changes don't reset
		/// _autoScroll.
		/// </summary>
		private bool _isUpdating = false;

		/// <summary>
		/// Words from the search box; null means no filter is applied.
		/// </summary>
		private string[] _searchStrings;

		/// <summary>
		/// Timestamp before which Events_ListChanged won't pump messages again.
		/// </summary>
		private TimeSpan _doEventTimestamp = TimeSpan.Zero;
		#endregion

		#region .ctor
		public LogView()
		{
			InitializeComponent();

			_treeList.MultiSelect().Readonly().CapitalizeColumnCaptions();
			Garvanex.Controls.Helpers.Ui.ApplyUiStyle(_treeList, Garvanex.Controls.Helpers.Ui.ControlStyles.CompactTreeGridStyle);

			_treeList.PopupMenuShowing += PopupMenuShowing;
			_treeList.TopVisibleNodeIndexChanged += TopVisibleNodeIndexChanged;
			_treeList.NodeCellStyle += _treeList_NodeCellStyle;
			_treeList.AutoRestoreNodesState = AutoRestoreNodesState.None;
			// Tabs are expanded only for display; the row Text keeps them.
			_memoEdit.DisplayFormat.Format = new LogEntryFormatter();
			_treeList.OptionsBehavior.KeepSelectedOnClick = false;

			ViewModelBinding += LogView_ViewModelBinding;
			ViewModelUnbinding += LogView_ViewModelUnbinding;

			_treeList.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			_treeList.Appearance.Row.Options.UseTextOptions = true;

			_treeList.KeyDown += _treeList_KeyDown;

			_treeList.DataSource = _logTreeItems;

			_treeList.OptionsBehavior.EnableFiltering = true;
			_treeList.FilterNode += _tree_FilterNode;
			_treeList.OptionsFilter.FilterMode = FilterMode.Smart;

			_header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
		} 
		#endregion

		#region Методы
		private void _tree_FilterNode(object sender, FilterNodeEventArgs e)
		{
			// Nodes not backed by a LogTreeItem keep the default filtering.
			if (!(_treeList.GetDataRecordByNode(e.Node) is LogTreeItem))
			{
				return;
			}

			if (_searchStrings == null)
			{
				return;
			}

			// A row whose parent is shown stays visible, so the continuation rows of a matching
			// entry are kept with it.
			var result = e.Node.ParentNode?.Visible == true;

			var filterList = new List<string>() { e.Node.GetValue("Text") as string };

			if (!result && !SearchHelpers.GetIsVisibleAll(filterList, _searchStrings))
			{
				e.Node.Visible = false;
				e.Handled = true;
			}
		}
		private void _treeList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.C)
				Copy();
		}
		private void _treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			var item = e.Node.TreeList.GetDataRecordByNode(e.Node) as LogTreeItem;
			if (item == null) return;
			// Severities without a mapped colour keep the default fore colour.
			Color? color = GetForeColor(item.LogLine.Severity);
			if (color != null)
			{
				e.Appearance.ForeColor = color.Value;
			}
		}
		/// <summary>
		/// The first text line becomes a root row, and each later line becomes child rows. A first
		/// line over 1024 chars is cut after the last space or tab at indices 57..256, or at 1024
		/// if there is none. For example, a 1500-char line with its last space at 200 gives a
		/// 201-char root and a 1299-char child.
		/// </summary>
		private void AddLogLine(LogLine logLine, int sourceIndex)
		{
			using (var sr = new StringReader(logLine.Text))
			{
				// Empty text makes ReadLine return null, so a single root row with null Text is
				// added.
				string line = sr.ReadLine();

				LogTreeItem item;

				// Captures item, which is assigned before any call, so all children hang under the
				// root row; text is cut into pieces of at most 8192 chars.
				void AddSubItem(string text)
				{
					foreach (var part in text.Split(8192))
					{
						var treeSubItem = new LogTreeItem()
						{
							Id = GetNextId(),
							ParentId = item.Id,
							Text = part,
							LogLine = logLine,
							SourceId = sourceIndex
						};

						_logTreeItems.Add(treeSubItem);
					}
				}

				if (line?.Length > 1024)
				{
					var start = line.LastIndexOfAny(new char[] { ' ', '\t' }, 256, 200) + 1;
					if (start < 1)
					{
						start = 1024;
					}
					item = new LogTreeItem()
					{
						Id = GetNextId(),
						ParentId = null,
						Text = line.Substring(0, start),
						LogLine = logLine,
						IsTrimmed = true,
						SourceId = sourceIndex
					};

					_logTreeItems.Add(item);
					AddSubItem(line.Substring(start, line.Length - start));
				}
				else
				{
					item = new LogTreeItem()
					{
						Id = GetNextId(),
						ParentId = null,
						Text = line,
						LogLine = logLine,
						SourceId = sourceIndex
					};

					_logTreeItems.Add(item);
				}
				while ((line = sr.ReadLine()) != null)
				{
					AddSubItem(line);
				}
			}
		}
		private void Clear()
		{
			if (!(ViewModel is LogViewModel vm))
			{
				return;
			}
			vm.Clear();
		}
		private void Copy()
		{
			if (!(ViewModel is LogViewModel vm))
			{
				return;
			}

			{
				// With nothing selected every entry is copied, otherwise only the selected ones.
				// Rows are mapped to their root and de-duplicated, so each LogLine's full text
				// appears once.
				var text = string.Join(Environment.NewLine, _treeList.Selection.Count == 0
					? _treeList.Nodes.Select(x => x.RootNode).Distinct().Select(x => ((LogTreeItem)_treeList.GetDataRecordByNode(x)).LogLine.Text)
					: _treeList.Selection.OfType<TreeListNode>().Select(x => x.RootNode).Distinct().Select(x => ((LogTreeItem)_treeList.GetDataRecordByNode(x)).LogLine.Text));
				// Clipboard.SetText throws on an empty string.
				if (!string.IsNullOrEmpty(text))
				{
					Clipboard.SetText(text);
				}
			}
		}
		private void Events_ListChanged(object sender, ListChangedEventArgs e)
		{
			_isUpdating = true;
			try
			{
				var events = (BindingList<LogLine>)sender;
				switch (e.ListChangedType)
				{
					case ListChangedType.Reset:
						// List-change events stay suspended while all rows are rebuilt; SourceId
						// is the entry's index in the events list.
						using (_logTreeItems.SuspendListChangedEvents(true))
						{
							_logTreeItems.Clear();
							for (var i = 0; i < events.Count; i++)
							{
								AddLogLine(events[i], i);
							}
						}
						if (_autoScroll)
						{
							UpdatePosition();
						}
						break;
					case ListChangedType.ItemAdded:
						AddLogLine(events[e.NewIndex], e.NewIndex);
						if (_autoScroll)
						{
							UpdatePosition();
						}
						break;
					case ListChangedType.ItemDeleted:
						// Drops the deleted entry's rows, then shifts later SourceIds down. For
						// example, deleting index 2 of 5 turns SourceIds 3 and 4 into 2 and 3.
						foreach (var treeItem in _logTreeItems.Where(x => x.SourceId == e.NewIndex).ToArray())
						{
							_logTreeItems.Remove(treeItem);
						}
						foreach (var treeItem in _logTreeItems.Where(x => x.SourceId > e.NewIndex).ToArray())
						{
							treeItem.SourceId--;
						}
						break;
					// Other change kinds, such as ItemChanged, throw.
					default:
						throw new ArgumentOutOfRangeException();
				}
				// Messages are pumped at most once per 100 ms, so the UI keeps responding during a
				// burst of changes without being pumped on every entry.
				if (_doEventTimestamp < TimeSpan.FromTicks(Stopwatch.GetTimestamp()))
				{
					Application.DoEvents();
					_doEventTimestamp = TimeSpan.FromTicks(Stopwatch.GetTimestamp()) + TimeSpan.FromMilliseconds(100);
				}
			}
			finally
			{
				_isUpdating = false;
			}
		}
		private Color? GetForeColor(EventSeverity severity)
		{
			switch (severity)
			{
				case EventSeverity.Debug:
					return Color.DarkGray;
				case EventSeverity.Info:
					return Color.DarkBlue;
				case EventSeverity.Warning:
					return Color.DarkOrange;
				case EventSeverity.Critical:
					return Color.Red;
				default:
					return null;
			}
		}
		private uint GetNextId()
		{
			// Wraps from uint.MaxValue back to 1, so 0 is never handed out.
			_id = _id == uint.MaxValue ? 1 : _id + 1;

			return _id;
		}
		private void LogView_ViewModelBinding(object sender, EventArgs e)
		{
			if (!(ViewModel is LogViewModel vm))
			{
				return;
			}

			vm.Events.ListChanged += Events_ListChanged;
		}
		private void LogView_ViewModelUnbinding(object sender, EventArgs e)
		{
			if (ViewModel is LogViewModel vm)
			{
				vm.Events.ListChanged -= Events_ListChanged;
			}

			ControlBindings.Clear();
		}
		private void PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			var treeList = (GarvanexTreeList2)sender;
			// A new menu is built on each opening, so the check states reflect current values.
			e.Menu = new TreeListMenu(treeList);

			switch (ViewModel)
			{
				case LogViewModel vm:
					// Auto refresh is offered only when the view model is a LogViewModel.
					e.Menu.Items.Add(new DXMenuCheckItem("Auto refresh", vm.IsEnabled, null, (s, ea) => vm.IsEnabled = !vm.IsEnabled));
					break;
			}

			e.Menu.Items.Add(new DXMenuCheckItem("Autoscroll", _autoScroll, null, (s, ea) =>
			{
				_autoScroll = !_autoScroll;
				// Toggling either way jumps to the last row.
				UpdatePosition();
			}));

			e.Menu.Items.Add(new DXMenuItem("Clear", (s, ea) => Clear()));
			e.Menu.Items.Add(new DXMenuItem("Copy", (s, ea) => Copy()));
		}
		private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
		{
			// Split on spaces; empty or blank input gives null and clears the filter. FilterNodes
			// reruns _tree_FilterNode on every node.
			var searchStrings = e.SearchString?.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			_searchStrings = searchStrings?.Length > 0 ? searchStrings : null;
			_treeList.FilterNodes();
		}
		private void TopVisibleNodeIndexChanged(object sender, EventArgs e)
		{
			if (_isUpdating)
			{
				return;
			}

			// Example: top index 40 with 20 rows in view and 60 visible nodes turns autoscroll on;
			// top index 30 turns it off.
			var pos = _treeList.TopVisibleNodeIndex + _treeList.ViewInfo.VisibleRowCount;

			_autoScroll = pos == _treeList.VisibleNodesCount;
		}
		private void UpdateExpand()
		{
			// Flips the flag and applies it, expanding all nodes when on and collapsing them when
			// off.
			_autoExpand = !_autoExpand;
			_treeList.AutoExpand = _autoExpand;
			if (_autoExpand)
			{
				_treeList.ExpandAll();
			}
			else
			{
				_treeList.CollapseAll();
			}
		}
		private void UpdatePosition()
		{
			_treeList.MakeNodeVisible(_treeList.GetNodeByVisibleIndex(_treeList.VisibleNodesCount - 1));
		} 
		#endregion

		#region Properties
		/// <summary>
		/// Null when the view model doesn't implement IDialogViewModel.
		/// </summary>
		public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;
		#endregion

		#region IDialogView
		/// <summary>
		/// The view has neither an accept nor a cancel button.
		/// </summary>
		public IButtonControl AcceptButton => null;
		public IButtonControl CancelButton => null;
		#endregion

		#region Log format
		private class LogEntryFormatter : Garvanex.Infrastructure.Utililities.Formatter
		{
			public override string Format(string format, object arg, IFormatProvider formatProvider)
			{
				// Values that aren't strings are formatted as null.
				var text = arg as string;

				if (!(arg is string))
				{
					return null;
				}

				return text.ExpandTabs(8);
			}
		}
		#endregion
	}
}
