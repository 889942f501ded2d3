using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraNavBar;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// A nav bar item that can show warning and critical badges beside its caption.
    /// </summary>
    public class GarvanexNavBarItem : NavBarItem
    {
        private bool _showNotification;
        private Notification _notification;

        public GarvanexNavBarItem()
        {
            CriticalNotificationAppearance.BackColor = UiGlobals.CriticalNotificationColor;
            CriticalNotificationAppearance.ForeColor = Color.White;
            WarningNotificationAppearance.BackColor = UiGlobals.WarningNotificationColor;
            WarningNotificationAppearance.ForeColor = Color.White;
            CriticalNotificationAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            WarningNotificationAppearance.TextOptions.HAlignment = HorzAlignment.Center;
        }

        public bool ShowNotification
        {
            get { return _showNotification; }
            set
            {
                _showNotification = value;
                NavBar?.Invalidate();
            }
        }

        public Notification Notification
        {
            get { return _notification; }
            set
            {
                _notification = value;
                NavBar?.Invalidate();
            }
        }

        public AppearanceObject CriticalNotificationAppearance { get; } = new AppearanceObject();

        public AppearanceObject WarningNotificationAppearance { get; } = new AppearanceObject();
    }

    internal static class NavBarItemExtensions
    {
        /// <summary>
        /// The size a link draws the item's image at: the image's own size, or the painter's
        /// default when the item has no image.
        /// </summary>
        public static Size GetPrefferedImageSize(this NavBarItem item, Size defaultSize)
        {
            return item.SmallImage?.Size ?? defaultSize;
        }
    }
}
