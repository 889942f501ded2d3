using System.Drawing;
using System.Linq;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// Makes the program's view info and painters for a nav bar.
    /// </summary>
    public class GarvanexSkinNavigationPaneViewInfoRegistrator : SkinNavigationPaneViewInfoRegistrator
    {
        public GarvanexSkinNavigationPaneViewInfoRegistrator(string skinName)
            : base(skinName)
        {
        }

        public override SkinNavigationPaneViewInfo CreateViewInfo(NavBarControl navBar)
        {
            return new GarvanexSkinNavigationPaneViewInfo(navBar);
        }

        public override SkinNavigationPaneLinkPainter CreateLinkPainter(NavBarControl navBar)
        {
            return new GarvanexSkinNavigationPaneLinkPainter(navBar);
        }

        public override SkinNavigationPaneOverflowPanelPainter CreateOverflowPanelPainter(NavBarControl navBar)
        {
            return new GarvanexSkinNavigationPaneOverflowPanelPainter(navBar);
        }
    }

    /// <summary>
    /// Lays links out with room for their badges, and keeps where the last press landed.
    /// </summary>
    public class GarvanexSkinNavigationPaneViewInfo : SkinNavigationPaneViewInfo
    {
        public GarvanexSkinNavigationPaneViewInfo(NavBarControl navBar)
            : base(navBar)
        {
        }

        /// <summary>
        /// Where the last mouse press landed; null before the first.
        /// </summary>
        public new GarvanexNavBarNavigationPaneHitInfo HitInfo { get; private set; }

        internal void SetPressPoint(Point point)
        {
            var hitInfo = CalcHitInfo(point);
            var link = Links.OfType<GarvanexNavLinkInfoArgs>().FirstOrDefault(info => info.Link == hitInfo.Link);
            HitInfo = new GarvanexNavBarNavigationPaneHitInfo(hitInfo, point,
                link != null && link.CriticalNotificationRectangle.Contains(point),
                link != null && link.WarningNotificationRectangle.Contains(point));
        }

        protected override NavLinkInfoArgs CreateLinkInfo(NavBarItemLink link)
        {
            return new GarvanexNavLinkInfoArgs(link);
        }
    }

    /// <summary>
    /// Where a press on the nav bar landed, badges included.
    /// </summary>
    public class GarvanexNavBarNavigationPaneHitInfo : NavBarHitInfo
    {
        public GarvanexNavBarNavigationPaneHitInfo(NavBarHitInfo hitInfo, Point point, bool inCriticalNotification, bool inWarningNotification)
            : base(hitInfo.Group, hitInfo.Link, hitInfo.InGroupButton)
        {
            HitPoint = point;
            InCriticalNotification = inCriticalNotification;
            InWarningNotification = inWarningNotification;
        }

        public Point HitPoint { get; }

        public bool InCriticalNotification { get; }

        public bool InWarningNotification { get; }
    }

    /// <summary>
    /// A link's layout with the bounds of its badges and of their texts.
    /// </summary>
    public class GarvanexNavLinkInfoArgs : NavLinkInfoArgs
    {
        public GarvanexNavLinkInfoArgs(NavBarItemLink link)
            : base(link)
        {
        }

        public Rectangle CriticalNotificationRectangle { get; set; }

        public Rectangle CriticalNotificationTextRectangle { get; set; }

        public Rectangle WarningNotificationRectangle { get; set; }

        public Rectangle WarningNotificationTextRectangle { get; set; }

        /// <summary>
        /// The link's item when it can show badges, else null.
        /// </summary>
        public GarvanexNavBarItem GetNavBarItem()
        {
            return Link?.Item as GarvanexNavBarItem;
        }
    }
}
