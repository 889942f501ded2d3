// Stand-in for the DevExpress nav-bar elements (DevExpress can't be had here): groups, items, the
// links that put items into groups, their collections, options, enums and event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// Defines nav bar groups and items whose property setters call LayoutChanged on the
    /// NavBarControl they belong to, if any. A link joins one item to one group and is recorded in
    /// both the group's ItemLinks and the item's Links, and Add keeps the two lists in step. The
    /// group and item collections set each element's NavBar when it is inserted. When an element is
    /// removed or the collection is cleared, they null that NavBar and remove the element's links
    /// from the lists on the other side, then call the control's OnElementsChanged. The enums, pane
    /// options and event-argument classes only carry settings and event data.
    /// </summary>
    public enum NavBarViewKind
    {
        Default,
        ExplorerBar,
        SideBar,
        NavigationPane,
    }

    public enum NavBarDragDrop
    {
        Default,
        None,
        AllowDrag,
        AllowDrop,
    }

    public enum LinkSelectionModeType
    {
        None,
        OneInGroup,
        OneInControl,
    }

    /// <summary>
    /// What groups and items share; a change repaints the nav bar they belong to.
    /// </summary>
    public class NavElement : Component
    {
        private string _caption = string.Empty;
        private Image _smallImage;
        private bool _visible = true;

        public NavElement()
        {
            Appearance.Changed += (sender, e) => OnChanged();
        }

        public NavBarControl NavBar { get; internal set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; OnChanged(); }
        }

        public Image SmallImage
        {
            get { return _smallImage; }
            set { _smallImage = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; OnChanged(); }
        }

        public object Tag { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Whether the caption holds HTML tags; Default takes the nav bar's AllowHtmlString.
        /// </summary>
        public DefaultBoolean AllowHtmlString { get; set; } = DefaultBoolean.Default;

        internal void OnChanged()
        {
            NavBar?.LayoutChanged();
        }
    }

    public class NavBarItem : NavElement
    {
        private bool _enabled = true;

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; OnChanged(); }
        }

        /// <summary>
        /// The links that show this item in groups.
        /// </summary>
        public NavLinkCollection Links { get; } = new NavLinkCollection(null);
    }

    public class NavBarGroup : NavElement
    {
        private NavBarItemLink _selectedLink;

        public NavBarGroup()
        {
            ItemLinks = new NavLinkCollection(this);
        }

        public NavLinkCollection ItemLinks { get; }

        /// <summary>
        /// The link drawn as selected in this group.
        /// </summary>
        public NavBarItemLink SelectedLink
        {
            get { return _selectedLink; }
            set { _selectedLink = value; OnChanged(); }
        }

        /// <summary>
        /// Whether the group has a button in the navigation pane's footer.
        /// </summary>
        public bool NavigationPaneVisible { get; set; } = true;
    }

    /// <summary>
    /// An item shown in a group.
    /// </summary>
    public class NavBarItemLink
    {
        private bool _visible = true;

        internal NavBarItemLink(NavBarItem item, NavBarGroup group)
        {
            Item = item;
            Group = group;
        }

        public NavBarItem Item { get; }

        public NavBarGroup Group { get; }

        public string Caption => Item.Caption;

        public bool Enabled => Item.Enabled;

        /// <summary>
        /// The link is shown while it and its item are visible.
        /// </summary>
        public bool Visible
        {
            get { return _visible && Item.Visible; }
            set { _visible = value; Group?.OnChanged(); }
        }
    }

    public class NavLinkCollection : IEnumerable<NavBarItemLink>
    {
        private readonly NavBarGroup _group;
        private readonly List<NavBarItemLink> _links = new List<NavBarItemLink>();

        internal NavLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        public int Count => _links.Count;

        public NavBarItemLink this[int index] => _links[index];

        /// <summary>
        /// Shows the item in the group and returns its link.
        /// </summary>
        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(item, _group);
            _links.Add(link);
            item.Links._links.Add(link);
            _group?.OnChanged();
            return link;
        }

        internal void Clear()
        {
            foreach (var link in _links)
            {
                if (_group != null)
                {
                    link.Item.Links._links.Remove(link);
                }
                else
                {
                    link.Group?.ItemLinks._links.Remove(link);
                }
            }
            _links.Clear();
        }

        public IEnumerator<NavBarItemLink> GetEnumerator()
        {
            return _links.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NavElementCollection<T> : Collection<T>
        where T : NavElement
    {
        private readonly NavBarControl _navBar;

        internal NavElementCollection(NavBarControl navBar)
        {
            _navBar = navBar;
        }

        protected override void InsertItem(int index, T item)
        {
            item.NavBar = _navBar;
            base.InsertItem(index, item);
            _navBar.OnElementsChanged();
        }

        protected override void RemoveItem(int index)
        {
            Detach(this[index]);
            base.RemoveItem(index);
            _navBar.OnElementsChanged();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                Detach(item);
            }
            base.ClearItems();
            _navBar.OnElementsChanged();
        }

        private static void Detach(T item)
        {
            item.NavBar = null;
            (item as NavBarGroup)?.ItemLinks.Clear();
            (item as NavBarItem)?.Links.Clear();
        }
    }

    public class NavBarGroupCollection : NavElementCollection<NavBarGroup>
    {
        internal NavBarGroupCollection(NavBarControl navBar)
            : base(navBar)
        {
        }
    }

    public class NavItemCollection : NavElementCollection<NavBarItem>
    {
        internal NavItemCollection(NavBarControl navBar)
            : base(navBar)
        {
        }
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; } = 180;

        public bool ShowExpandButton { get; set; } = true;

        public bool ShowOverflowButton { get; set; } = true;

        /// <summary>
        /// Whether the footer with a button per group is shown.
        /// </summary>
        public bool ShowOverflowPanel { get; set; } = true;

        public bool ShowSplitter { get; set; } = true;
    }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group)
        {
            Group = group;
        }

        public NavBarGroup Group { get; }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; }
    }

    /// <summary>
    /// Raised before a link is drawn; a handler that draws it itself sets Handled.
    /// </summary>
    public class CustomDrawNavBarElementEventArgs : EventArgs
    {
        public CustomDrawNavBarElementEventArgs(ObjectInfoArgs objectInfo, string caption, Image image, AppearanceObject appearance)
        {
            ObjectInfo = objectInfo;
            Caption = caption;
            Image = image;
            Appearance = appearance;
        }

        public ObjectInfoArgs ObjectInfo { get; }

        public Graphics Graphics => ObjectInfo.Graphics;

        public GraphicsCache Cache => ObjectInfo.Cache;

        public Rectangle RealBounds => ObjectInfo.Bounds;

        public string Caption { get; set; }

        public Image Image { get; set; }

        public AppearanceObject Appearance { get; }

        public bool Handled { get; set; }
    }
}
