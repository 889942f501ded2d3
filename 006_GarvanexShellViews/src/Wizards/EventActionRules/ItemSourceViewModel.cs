/*
 * A generic list view model keeps grid rows in a BindingList, the focused row, the selected rows
 * and a search string. SetItems diffs the incoming rows against the current ones, recalculates
 * every row and resets the list. Each Reset, add or change notification reruns the search filter
 * on the affected rows and sets their IsVisible. The filter raises Searching so that a subscriber
 * can supply the row reader used to match words.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;

	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Utililities;
	using Garvanex.Shell.Views.TableViews;

	public class ItemSourceViewModel<T> : CommandViewModel, ISearchable, ISelectItems<T>, ISelectItems, IItemList, ICurrent, ISearching where T : class, ITableItem
	{
		private T _current;
		private string _search;

		/// <summary>
		/// Never null: both setters replace null with an empty array.
		/// </summary>
		private IList<T> _selectedItems = Array.Empty<T>();

		public BindingList<T> Items { get; } = new BindingList<T>();

		protected ItemSourceViewModel()
		{
			// The handler forwards every list change as ListChanged and reapplies the search
			// filter, so the visibility of rows stays in step with the contents.
			this.Items.ListChanged += this._items_ListChanged;
		}

		#region ICurrent implementations

		public T Current
		{
			get { return _current; }
			set
			{
				// CurrentChanged fires only when SetProperty2 reports a change, so assigning the
				// same row again raises nothing.
				if (this.SetProperty2(ref _current, value, nameof(Current)))
				{
					this.OnFocusedItemChanged();
				}
			}
		}

		object ICurrent.Current
		{
			get { return this.Current; }
			set
			{
				// A value that is not a T throws InvalidCastException here; null is accepted,
				// since T is a class.
				this.Current = (T)value;
			}
		}

		public event EventHandler CurrentChanged;

		#endregion

		#region IItemList implements

		IList IItemList.Items => this.Items;

		#endregion

		#region ISearchable implementations

		public void Search(string criteria)
		{
			_search = criteria;
			// ResetBindings raises a Reset notification, and _items_ListChanged then reruns
			// ProcessSearch for every row with the new criteria.
			this.Items.ResetBindings();
		}

		#endregion

		#region ISearching implementations

		public event EventHandler<SearchableEventArgs> Searching;

		#endregion ISearching implementations

		#region ISelectItems implements

		public void SetSelectedItems(IList<T> items)
		{
			_selectedItems = items ?? Array.Empty<T>();

			this.OnSelectedItemsChanged();

			// SelectedItemsChanged is raised before Update is called.
			this.Update();
		}

		IList ISelectItems.GetSelectedItems()
		{
			// The cast succeeds for arrays and for List<T>, which are what the two setters store.
			return (IList)this.GetSelectedItems();
		}

		void ISelectItems.SetSelectedItems(IList items)
		{
			this.SetSelectedItems((items != null ? items.Cast<T>().ToList() : null));
		}

		#endregion ISelectItems implements

		#region ISelectItems<T> implements

		public event EventHandler SelectedItemsChanged;

		public IList<T> GetSelectedItems()
		{
			return _selectedItems;
		}

		#endregion ISelectItems<T> implements

		#region Utility methods

		public void AddItems(IEnumerable<T> items)
		{
			List<T> elements = new List<T>(this.Items);
			// Rows already in the list collapse with equal incoming rows once SetItems builds its
			// hash sets.
			elements.AddRange(items.ToList());
			this.SetItems(elements);
		}

		public event EventHandler<ListChangedEventArgs> ListChanged;

		public void Refresh()
		{
			IList<T> selection = this.GetSelectedItems();

			// Passing the current rows yields an empty diff, but every row is still recalculated
			// and the list reset; the saved selection is then reapplied.
			this.SetItems(this.Items);

			this.SetSelectedItems(selection);
		}

		public void RemoveItems(IEnumerable<T> items)
		{
			using (this.Items.SuspendListChangedEvents(true))
			{
				foreach (T item in items)
				{
					// A row that is not in the list is skipped, because BindingList.Remove just
					// returns false for it.
					this.Items.Remove(item);
				}
			}
		}

		public void SetItems(IEnumerable<T> items)
		{
			// Starts from the current rows and turns them into the incoming set. Example: current
			// {A,B}, incoming {B,C} gives needRemoved {A} and needAdded {C}, so the result is
			// {B,C}. B keeps the existing instance even if an equal but distinct object came in.
			// Duplicates are merged by the row type's Equals, and the resulting order follows
			// HashSet enumeration.
			var newSetMembers = new HashSet<T>(this.Items);
			var updatedSetMembers = new HashSet<T>(items);

			List<T> needAdded = updatedSetMembers.Except(newSetMembers).ToList();
			List<T> needRemoved = newSetMembers.Except(updatedSetMembers).ToList();

			foreach (T member in needRemoved)
			{
				newSetMembers.Remove(member);
			}

			foreach (T member in needAdded)
			{
				newSetMembers.Add(member);
			}

			// Kept rows are recalculated as well as new ones, so display text tracks changes in
			// the cache.
			foreach (ICalculatable calculatableItem in newSetMembers.OfType<ICalculatable>())
			{
				calculatableItem.Calculate();
			}

			var list = new List<T>(newSetMembers);

			this.Items.Reset(list);
		}

		private void _items_ListChanged(object sender, ListChangedEventArgs e)
		{
			this.OnListChanged(e);

			switch (e.ListChangedType)
			{
				case ListChangedType.Reset:
					// A reset may replace every row, so each index is filtered again; deletions
					// and moves leave the other rows' visibility untouched.
					for (int i = 0; i < this.Items.Count; i++)
					{
						this.ProcessSearch(i);
					}
					break;

				case ListChangedType.ItemAdded:
				case ListChangedType.ItemChanged:
					this.ProcessSearch(e.NewIndex);
					break;
			}
		}

		private void OnFocusedItemChanged()
		{
			this.CurrentChanged?.Invoke(this, EventArgs.Empty);
		}

		private void OnListChanged(ListChangedEventArgs e)
		{
			this.ListChanged?.Invoke(this, e);
		}

		private void OnSearching(SearchableEventArgs e)
		{
			this.Searching?.Invoke(this, e);
		}

		private void OnSelectedItemsChanged()
		{
			this.SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
		}

		private void ProcessSearch(int index)
		{
			T item = this.Items[index];

			// An empty or whitespace-only search shows every row without raising Searching.
			if (string.IsNullOrWhiteSpace(_search))
			{
				item.IsVisible = true;
				return;
			}

			string[] words = _search.Trim().Split(' ');

			var args = new SearchableEventArgs();
			// Searching is raised once per row, and whatever RowReader a subscriber places in args
			// is passed to SearchHelpers together with the row index and the words split on
			// spaces.
			this.OnSearching(args);

			item.IsVisible = SearchHelpers.CalculateVisibility(args.RowReader, index, words);
		}

		#endregion
	}
}
