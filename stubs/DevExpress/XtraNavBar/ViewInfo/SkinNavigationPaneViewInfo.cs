// Stand-in for the DevExpress navigation-pane view (DevExpress can't be had here): the registrator
// that makes the view info and painters, and the view info that lays out, hit-tests and draws the
// pane.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>
    /// Makes the view info and painters of a nav bar; a derived registrator returns its own.
    /// </summary>
    public class SkinNavigationPaneViewInfoRegistrator
    {
        public SkinNavigationPaneViewInfoRegistrator()
        {
        }

        public SkinNavigationPaneViewInfoRegistrator(string skinName)
        {
            SkinName = skinName;
        }

        public string SkinName { get; }

        public virtual SkinNavigationPaneViewInfo CreateViewInfo(NavBarControl navBar)
        {
            return new SkinNavigationPaneViewInfo(navBar);
        }

        public virtual SkinNavigationPaneLinkPainter CreateLinkPainter(NavBarControl navBar)
        {
            return new SkinNavigationPaneLinkPainter(navBar);
        }

        public virtual SkinNavigationPaneOverflowPanelPainter CreateOverflowPanelPainter(NavBarControl navBar)
        {
            return new SkinNavigationPaneOverflowPanelPainter(navBar);
        }
    }

    public class NavBarHitInfo
    {
        public NavBarHitInfo(NavBarGroup group, NavBarItemLink link, bool inGroupButton)
        {
            Group = group;
            Link = link;
            InGroupButton = inGroupButton;
        }

        public NavBarGroup Group { get; }

        public NavBarItemLink Link { get; }

        public bool InGroupButton { get; }
    }

    /// <summary>
    /// Lays the pane out from top to bottom: the active group's caption, its visible links (each
    /// sized by the link painter, scrolled by the nav bar's scroll bar when they overflow) and, with
    /// OptionsNavPane.ShowOverflowPanel, a footer with a full-width button per visible group whose
    /// NavigationPaneVisible is set.
    /// </summary>
    public class SkinNavigationPaneViewInfo
    {
        internal const int HeaderHeight = 28;
        private Point _hotPoint = new Point(-1, -1);
        private Font _headerFont;

        public SkinNavigationPaneViewInfo(NavBarControl navBar)
        {
            NavBar = navBar;
        }

        public NavBarControl NavBar { get; }

        /// <summary>
        /// Where the last mouse press landed; set before LinkPressed is raised.
        /// </summary>
        public NavBarHitInfo HitInfo { get; internal set; }

        public Rectangle HeaderBounds { get; private set; }

        public Rectangle FooterBounds { get; private set; }

        /// <summary>
        /// The area the links are shown in, between the header and the footer.
        /// </summary>
        public Rectangle LinksBounds { get; private set; }

        /// <summary>
        /// The height of all the links, scrolled or not.
        /// </summary>
        public int LinksHeight { get; private set; }

        public List<NavLinkInfoArgs> Links { get; } = new List<NavLinkInfoArgs>();

        public List<NavigationPaneOverflowPanelObjectInfo> GroupButtons { get; } = new List<NavigationPaneOverflowPanelObjectInfo>();

        public virtual void CalcViewInfo(GraphicsCache cache)
        {
            var client = NavBar.ClientRectangle;
            var group = NavBar.ActiveGroup;
            HeaderBounds = group == null ? Rectangle.Empty : new Rectangle(client.X, client.Y, client.Width, HeaderHeight);

            GroupButtons.Clear();
            var groups = NavBar.Groups.Where(g => g.Visible && g.NavigationPaneVisible).ToList();
            FooterBounds = NavBar.OptionsNavPane.ShowOverflowPanel && groups.Count > 0
                ? new Rectangle(client.X, client.Bottom - groups.Count * HeaderHeight, client.Width, groups.Count * HeaderHeight)
                : Rectangle.Empty;
            int y = FooterBounds.Y;
            foreach (var footerGroup in FooterBounds.IsEmpty ? new List<NavBarGroup>() : groups)
            {
                var info = new NavigationPaneOverflowPanelObjectInfo(footerGroup)
                {
                    Cache = cache,
                    Bounds = new Rectangle(client.X, y + 1, client.Width, HeaderHeight - 1),
                };
                info.State = footerGroup == group ? ObjectState.Selected : info.Bounds.Contains(_hotPoint) ? ObjectState.Hot : ObjectState.Normal;
                GroupButtons.Add(info);
                y += HeaderHeight;
            }

            LinksBounds = Rectangle.FromLTRB(client.X, HeaderBounds.Bottom, client.Right, FooterBounds.IsEmpty ? client.Bottom : FooterBounds.Top);
            LinksHeight = CalcLinks(cache, group, client.Width - 8);
            if (LinksHeight > LinksBounds.Height)
            {
                LinksHeight = CalcLinks(cache, group, client.Width - 8 - SystemInformation.VerticalScrollBarWidth);
            }
        }

        /// <summary>
        /// Lays the active group's links out at the given width from the nav bar's scroll offset
        /// and returns their height.
        /// </summary>
        private int CalcLinks(GraphicsCache cache, NavBarGroup group, int width)
        {
            Links.Clear();
            if (group == null)
            {
                return 0;
            }
            int y = LinksBounds.Y + 4 - NavBar.ScrollOffset;
            foreach (var link in group.ItemLinks.Where(l => l.Visible))
            {
                var info = CreateLinkInfo(link);
                info.Cache = cache;
                info.Bounds = new Rectangle(LinksBounds.X + 4, y, width, 0);
                info.State = (link.Enabled ? ObjectState.Normal : ObjectState.Disabled)
                             | (link == group.SelectedLink ? ObjectState.Selected : ObjectState.Normal);
                var bounds = NavBar.LinkPainter.CalcObjectBounds(info);
                info.Bounds = bounds;
                if (link.Enabled && bounds.Contains(_hotPoint))
                {
                    info.State |= ObjectState.Hot;
                }
                Links.Add(info);
                y = bounds.Bottom + 2;
            }
            return y + NavBar.ScrollOffset - LinksBounds.Y;
        }

        public NavBarHitInfo CalcHitInfo(Point point)
        {
            var button = GroupButtons.FirstOrDefault(info => info.Bounds.Contains(point));
            if (button != null)
            {
                return new NavBarHitInfo(button.Group, null, true);
            }
            var link = LinksBounds.Contains(point) ? Links.FirstOrDefault(info => info.Bounds.Contains(point)) : null;
            return new NavBarHitInfo(NavBar.ActiveGroup, link?.Link, false);
        }

        /// <summary>
        /// The info a link is laid out and drawn with; a derived view info may return its own kind.
        /// </summary>
        protected virtual NavLinkInfoArgs CreateLinkInfo(NavBarItemLink link)
        {
            return new NavLinkInfoArgs(link);
        }

        internal bool SetHotPoint(Point point)
        {
            var before = CalcHitInfo(_hotPoint);
            _hotPoint = point;
            var after = CalcHitInfo(point);
            return before.Link != after.Link || (before.InGroupButton ? before.Group : null) != (after.InGroupButton ? after.Group : null);
        }

        internal void Draw(GraphicsCache cache)
        {
            var g = cache.Graphics;
            g.Clear(NavBar.BackColor);
            if (!HeaderBounds.IsEmpty)
            {
                g.FillRectangle(cache.GetSolidBrush(SystemColors.ControlLight), HeaderBounds);
                var group = NavBar.ActiveGroup;
                if (_headerFont == null || _headerFont.FontFamily.Name != NavBar.Font.FontFamily.Name || _headerFont.Size != NavBar.Font.Size)
                {
                    _headerFont = new Font(NavBar.Font, FontStyle.Bold);
                }
                var font = group.Appearance.Options.UseFont ? group.Appearance.Font : _headerFont;
                var color = group.Appearance.Options.UseForeColor && !group.Appearance.ForeColor.IsEmpty ? group.Appearance.ForeColor : NavBar.ForeColor;
                TextRenderer.DrawText(g, group.Caption, font, Rectangle.Inflate(HeaderBounds, -6, 0), color,
                                      TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            var clip = g.Clip;
            g.SetClip(LinksBounds);
            foreach (var link in Links)
            {
                NavBar.LinkPainter.DrawObject(link);
            }
            g.Clip = clip;
            if (!FooterBounds.IsEmpty)
            {
                NavBar.OverflowPanelPainter.DrawObject(new ObjectInfoArgs(cache, FooterBounds, ObjectState.Normal));
            }
        }
    }
}
