/*
 * Keeps a DevExpress navigation bar in step with two observable lists of group and item view
 * models, and turns the bar's clicks and group switches into a cancellable SelectedItem/Value
 * selection. Bind clears the control and rebuilds it: one NavBarGroup per view-model group, and
 * one item per view-model item, linked into its group's control group. It also subscribes to each
 * source's PropertyChanged so later edits refresh just that control, and records every
 * subscription so Unbind can detach it. Bind runs when the handle is created, when either list
 * changes after that, when ShowGroupsInFooter changes, and on ResumeBind(true); SuspendBind blocks
 * it. The _isSelectingItem flag makes the control's own events ignored while the manager moves the
 * selection itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using DevExpress.XtraNavBar;

namespace Garvanex.Controls.NavBar
{
	public class GarvanexNavBarManager : PropertyChangedNotifier
	{
		/// <summary>
		/// Pairs a source with the exact delegate subscribed to it, because the lambdas made in
		/// Bind cannot be recreated later to unsubscribe.
		/// </summary>
		private class ObjectEvent
		{
			public ObjectEvent(INotifyPropertyChanged @object, PropertyChangedEventHandler handler)
			{
				NotifyPropertyChanged = @object;
				PropertyChangedEventHandler = handler;
			}

			public INotifyPropertyChanged NotifyPropertyChanged { get; }

			public PropertyChangedEventHandler PropertyChangedEventHandler { get; }
		}

		private readonly GarvanexNavBarControl _navBar;
		private readonly ObservableCollection<INavBarGroup> _groups = new ObservableCollection<INavBarGroup>();
		private readonly List<ObjectEvent> _handlers = new List<ObjectEvent>();
		private readonly ObservableCollection<INavBarItem> _items = new ObservableCollection<INavBarItem>();
		private bool _isBindSuspended;
		/// <summary>
		/// True while the manager sets ActiveGroup or SelectedLink itself, so ActiveGroupChanged
		/// and LinkPressed return early instead of re-entering the SelectedItem setter.
		/// </summary>
		private bool _isSelectingItem;
		private bool _isShowGroupsInFooter;
		private INavBarItem _selectedItem;

		public GarvanexNavBarManager(GarvanexNavBarControl navBar)
		{
			_navBar = navBar;
			_navBar.ActiveGroupChanged += CustomNavBarControl_ActiveGroupChanged;
			_navBar.LinkPressed += CustomNavBarControl_LinkPressed;
			_navBar.HandleCreated += CustomNavBarControl_HandleCreated;
			_navBar.HandleDestroyed += CustomNavBarControl_HandleDestroyed;
			_groups.CollectionChanged += _groups_CollectionChanged;
			_items.CollectionChanged += _items_CollectionChanged;
			// The field starts false, so this assignment goes through the setter and runs Bind
			// once with the still-empty lists.
			ShowGroupsInFooter = true;
		}

		public event EventHandler<NavBarItemChangingEventArgs> SelectedItemChanging;

		[UsedImplicitly]
		public INavBarItem SelectedItem
		{
			get
			{
				return _selectedItem;
			}
			// The order is: ask Changing listeners, then move the control's selection, then store
			// and notify. A cancel or a failed SelectItem leaves the field and both notifications
			// untouched. Null skips SelectItem, so the control keeps its highlighted link while
			// the property is cleared.
			set
			{
				var e = new NavBarItemChangingEventArgs
				{
					OldValue = _selectedItem,
					NewValue = value
				};
				OnSelectedItemChanging(e);
				if (e.Cancel)
				{
					return;
				}
				if (value != null && !SelectItem(value))
				{
					return;
				}
				if (!SetField(ref _selectedItem, value))
				{
					return;
				}
				OnPropertyChanged("SelectedItem");
				// Value is read from _selectedItem, so it is announced together with it.
				OnPropertyChanged("Value");
			}
		}

		[UsedImplicitly]
		public object Value
		{
			get
			{
				return _selectedItem?.Value;
			}
			set
			{
				if (!Equals(value, Value))
				{
					// The item is matched by its Value. No match gives null, which clears the
					// selection. SingleOrDefault throws InvalidOperationException when two items
					// share the value.
					SelectedItem = value == null ? null : _items.SingleOrDefault(x => x.Value.Equals(value));
				}
			}
		}

		public Collection<INavBarItem> NavigationItems => _items;

		public Collection<INavBarGroup> NavigationGroups => _groups;

		[UsedImplicitly]
		public bool ShowGroupsInFooter
		{
			get
			{
				return _isShowGroupsInFooter;
			}
			set
			{
				if (_isShowGroupsInFooter == value)
				{
					return;
				}
				_isShowGroupsInFooter = value;
				Bind();
			}
		}

		public GarvanexNavBarNavigationPaneHitInfo HitInfo { get; private set; }

		/// <summary>
		/// Clears the suspension. Changes made while suspended are applied only if bind is true or
		/// a later event triggers Bind.
		/// </summary>
		public void ResumeBind(bool bind)
		{
			_isBindSuspended = false;
			if (bind)
			{
				Bind();
			}
		}

		/// <summary>
		/// Walks the control's groups in order and picks the first visible group that has a
		/// visible, enabled link. If none qualify, the selection is cleared.
		/// </summary>
		public void SelectFist()
		{
			INavBarItem selectedItem = null;
			foreach (NavBarGroup group in _navBar.Groups)
			{
				if (group.Visible)
				{
					var link = group.ItemLinks.FirstOrDefault(x => x.Item.Visible && x.Item.Enabled);
					if (link != null)
					{
						selectedItem = (INavBarItem)link.Item.Tag;
						break;
					}
				}
			}
			SelectedItem = selectedItem;
		}

		public void SuspendBind()
		{
			_isBindSuspended = true;
		}

		private void _groups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Before the handle exists nothing is built; CustomNavBarControl_HandleCreated does
			// the first Bind with the complete lists.
			if (_navBar.IsHandleCreated)
			{
				Bind();
			}
		}

		private void _items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (_navBar.IsHandleCreated)
			{
				Bind();
			}
		}

		private void Bind()
		{
			if (_isBindSuspended)
			{
				return;
			}
			// Detaching first stops earlier subscriptions from updating controls that are about to
			// be cleared, and from being doubled by the new ones.
			Unbind();
			using (_navBar.NoLayout(true))
			{
				_navBar.Items.Clear();
				_navBar.Groups.Clear();
				// Maps each view-model group to its new control group, so items can be placed by
				// their Group.
				var mapper = new Dictionary<INavBarGroup, NavBarGroup>();
				foreach (var @group in _groups)
				{
					var navBarGroup = new NavBarGroup
					{
						Tag = @group,
						NavigationPaneVisible = _isShowGroupsInFooter
					};
					_navBar.Groups.Add(navBarGroup);
					UpdateGroup(navBarGroup, @group);
					mapper.Add(@group, navBarGroup);
					// The closure captures this navBarGroup, so a change on one source refreshes
					// only its own control group.
					PropertyChangedEventHandler handler = (sender, args) => UpdateGroup(navBarGroup, (INavBarGroup)sender);
					@group.PropertyChanged += handler;
					_handlers.Add(new ObjectEvent(@group, handler));
				}
				foreach (INavBarItem source in _items)
				{
					var navBarItem = new GarvanexNavBarItem
					{
						Tag = source
					};
					_navBar.Items.Add(navBarItem);
					// Every item's Group must be one of the listed groups. Otherwise the indexer
					// throws KeyNotFoundException, or ArgumentNullException for a null Group.
					mapper[source.Group].ItemLinks.Add(navBarItem);
					// Called after the link is added, so item.Links already holds the link whose
					// Visible it sets.
					UpdateItem(navBarItem, source);
					PropertyChangedEventHandler handler = delegate (object sender, PropertyChangedEventArgs args)
					{
						UpdateItem(navBarItem, (INavBarItem)sender);
					};
					source.PropertyChanged += handler;
					_handlers.Add(new ObjectEvent(source, handler));
				}
				// Each group's first visible, enabled link is preselected with the flag raised, so
				// events fired by setting SelectedLink do not change SelectedItem.
				_isSelectingItem = true;
				foreach (NavBarGroup group in _navBar.Groups)
				{
					var link = group.ItemLinks.FirstOrDefault(x => x.Item.Visible && x.Item.Enabled);
					if (link != null)
					{
						group.SelectedLink = link;
					}
				}
				_isSelectingItem = false;
				// The rebuild always leaves nothing selected, and tells listeners so. Callers
				// reselect afterwards.
				SelectedItem = null;
			}
		}

		private void CustomNavBarControl_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
		{
			if (_isSelectingItem)
			{
				return;
			}
			if (e.Group == null)
			{
				return;
			}
			// Switching groups selects whatever link that group had selected. A group with none
			// leaves the selection as it is.
			NavBarItemLink link = e.Group.SelectedLink;
			if (link == null)
			{
				return;
			}
			SelectedItem = (INavBarItem)link.Item.Tag;
		}

		private void CustomNavBarControl_HandleCreated(object sender, EventArgs e)
		{
			Bind();
		}

		private void CustomNavBarControl_HandleDestroyed(object sender, EventArgs e)
		{
			Unbind();
		}

		private void CustomNavBarControl_LinkPressed(object sender, NavBarLinkEventArgs e)
		{
			if (_isSelectingItem)
			{
				return;
			}
			var viewInfo = _navBar.ViewInfo as GarvanexSkinNavigationPaneViewInfo;
			// HitInfo is stored before SelectedItem is assigned, so Changing and PropertyChanged
			// listeners can read where the click landed. It is null when the view info is of
			// another type.
			HitInfo = viewInfo?.HitInfo;
			SelectedItem = (INavBarItem)e.Link.Item.Tag;
		}

		private void OnSelectedItemChanging(NavBarItemChangingEventArgs e)
		{
			var handler = SelectedItemChanging;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		private bool SelectItem(INavBarItem item)
		{
			try
			{
				_isSelectingItem = true;
				// Groups are matched by reference between Tag and item.Group. The group is
				// activated before its link is looked up.
				_navBar.ActiveGroup = _navBar.Groups.SingleOrDefault(x => x.Tag == item.Group);
				if (_navBar.ActiveGroup == null)
				{
					return false;
				}
				_navBar.ActiveGroup.SelectedLink = _navBar.ActiveGroup.ItemLinks.SingleOrDefault(x => x.Item.Tag == item);
				// Returns false when the item's link is not in its group; the group activated
				// above stays active.
				return _navBar.ActiveGroup.SelectedLink != null;
			}
			finally
			{
				// Resetting in finally keeps the guard from staying on if a lookup throws.
				_isSelectingItem = false;
			}
		}

		private void Unbind()
		{
			foreach (var objectEvent in _handlers)
			{
				objectEvent.NotifyPropertyChanged.PropertyChanged -= objectEvent.PropertyChangedEventHandler;
			}
			_handlers.Clear();
		}

		private void UpdateGroup(NavBarGroup group, INavBarGroup source)
		{
			group.Caption = source.Text;
			group.SmallImage = source.Image;
			group.Visible = source.IsVisible;
			// A null ForeColor turns UseForeColor off, so the skin's default color is used.
			group.Appearance.ForeColor = source.ForeColor ?? Color.Empty;
			group.Appearance.Options.UseForeColor = source.ForeColor != null;
		}

		private void UpdateItem(GarvanexNavBarItem item, INavBarItem source)
		{
			item.Caption = source.IsChanged ? string.Format(Garvanex.Properties.Resources.Strings_ChangedCaptionFormat, source.Text) : source.Text;
			item.SmallImage = source.Image;
			item.Visible = source.IsVisible;
			item.Enabled = source.IsEnabled;
			item.ShowNotification = source.IsNotificationVisible;
			item.Notification = source.Notification;
			var selectedItem = SelectedItem;
			foreach (NavBarItemLink link in item.Links)
			{
				link.Visible = source.IsVisible;
			}
			// Disabled items always get DisabledTextColor, whatever ForeColor the source sets.
			if (item.Enabled)
			{
				item.Appearance.ForeColor = source.ForeColor ?? Color.Empty;
				item.Appearance.Options.UseForeColor = source.ForeColor != null;
			}
			else
			{
				item.Appearance.ForeColor = UiGlobals.DisabledTextColor;
				item.Appearance.Options.UseForeColor = true;
			}
			// Setting the same item again reselects its link after its state has changed. If a
			// Changing listener rejects it, or its link is not found, the selection stays as it was.
			SelectedItem = selectedItem;
		}
	}
}
