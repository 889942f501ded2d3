/*
 * Keeps a grid of items whose IsSelected flag is edited in batches, together with the set of
 * selected grid positions. Load takes the starting selection and copies it into two sets. The Add
 * command marks the indexes last passed to SelectRight as selected, and the Remove command clears
 * the indexes last passed to SelectLeft. After each batch, the working set is compared with the
 * loaded snapshot to set IsListChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.Common.ItemListEditor
	{
	public class ItemListEditorViewModel : ChangeableViewModel, IItemListEditorViewModel
		{
		private readonly UiBindingList<ItemListEditorGridItem> _gridItems;
		/// <summary>
		/// Holds grid positions, not item ids, for the rows that are currently selected;
		/// SelectedCount reports its size.
		/// </summary>
		private readonly HashSet<int> _ids;
		/// <summary>
		/// Holds the selection as it was at Load; it changes only on the next Load.
		/// </summary>
		private readonly HashSet<int> _oldIds;
		/// <summary>
		/// Null until SelectLeft is first called; the Remove command is enabled only while this
		/// holds at least one index.
		/// </summary>
		private IList<int> _leftIndexes;

		private IList<int> _rightIndexes;

		public ItemListEditorViewModel()
			{
			_gridItems = new UiBindingList<ItemListEditorGridItem>();
			_ids = new HashSet<int>();
			_oldIds = new HashSet<int>();

			var addCommand = new HardCommand(ExecuteAddCommand, CanExecuteAddCommand);
			var command = addCommand;
			AddCommand = addCommand;
			RegisterCommand(command);

			var removeCommand = new HardCommand(ExecuteRemoveCommand, CanExecuteRemoveCommand);
			command = removeCommand;
			RemoveCommand = removeCommand;
			RegisterCommand(command);

			Updating += ResourceSelectorViewModelUpdating;
			}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool IsListChanged { get; private set; }

		public ICommand AddCommand { get; }

		public ICommand RemoveCommand { get; }

		public BindingList<ItemListEditorGridItem> GridItems { get { return _gridItems; } }

		[NotifyPropertyChanged(false)]
		public int SelectedCount
			{
			get { return _ids.Count; }
			}

		public void SelectRight(IList<int> indexes)
			{
			// The indexes are stored as given, not copied, and NotifyCommands makes Add and Remove
			// re-check whether they can run.
			_rightIndexes = indexes;
			NotifyCommands();
			}

		public void SelectLeft(IList<int> indexes)
			{
			_leftIndexes = indexes;
			NotifyCommands();
			}

		public bool GetIsSelected(int index)
			{
			return _gridItems[index].IsSelected;
			}

		public virtual bool GetIsAvailable(int index)
			{
			return _gridItems[index].IsAvailable;
			}

		public bool GetIsListChanged()
			{
			// The comparison ignores order, so adding an index and then removing it again returns
			// false.
			return !_oldIds.SetEquals(_ids);
			}

		public void Load(IList<ItemListEditorGridItem> items)
			{
			// The position i becomes the stored id, and ResetChanges runs afterwards so loading is
			// not counted as a change.
			_oldIds.Clear();
			_ids.Clear();
			for (var i = 0; i < items.Count; i++)
				{
				if (items[i].IsSelected)
					{
					_oldIds.Add(i);
					_ids.Add(i);
					}
				}

			_gridItems.Reset(items);
			IsListChanged = false;
			ResetChanges();
			Update();
			}

		protected virtual bool CanExecuteAddCommand()
			{
			return _rightIndexes != null && _rightIndexes.Count > 0;
			}

		protected virtual bool CanExecuteRemoveCommand()
			{
			return _leftIndexes != null && _leftIndexes.Count > 0;
			}

		protected void ExecuteAddCommand()
			{
			UpdateItems(_rightIndexes, true);
			Update();
			}

		protected void ExecuteRemoveCommand()
			{
			UpdateItems(_leftIndexes, false);
			Update();
			}

		private void ResourceSelectorViewModelUpdating(object sender, EventArgs e)
			{
			}

		private void UpdateItems(ICollection<int> indices, bool isSelected)
			{
			if (indices == null || indices.Count <= 0)
				{
				return;
				}

			// Under 100 indexes, each changed row is refreshed on its own; at 100 or more, one
			// ResetBindings call refreshes the whole list instead.
			if (indices.Count < 100)
				{
				foreach (var index in indices)
					{
					_gridItems[index].IsSelected = isSelected;
					if (isSelected)
						{
						_ids.Add(index);
						}
					else
						{
						_ids.Remove(index);
						}
					_gridItems.ResetItem(index);
					}
				}
			else
				{
				foreach (var index in indices)
					{
					_gridItems[index].IsSelected = isSelected;
					if (isSelected)
						{
						_ids.Add(index);
						}
					else
						{
						_ids.Remove(index);
						}
					}
				_gridItems.ResetBindings();
				}
			// This is recomputed after each batch, so IsListChanged always matches the comparison
			// with the loaded snapshot.
			IsListChanged = GetIsListChanged();
			}
		}
	}
