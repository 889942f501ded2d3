/*
 * Adds small colored dots to each overflow-panel group button after the skin draws it. A dot
 * appears when any item in that button's group has critical or warning notification text. The dot
 * is centered on the top-right corner of the button's image.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.NavPaneForms;
using DevExpress.XtraNavBar.ViewInfo;

namespace Garvanex.Controls.NavBar
{
	public class GarvanexSkinNavigationPaneOverflowPanelObjectPainter : SkinNavigationPaneOverflowPanelObjectPainter
	{
		public GarvanexSkinNavigationPaneOverflowPanelObjectPainter(NavBarControl navBar) : base(navBar)
		{
		}

		public override void DrawObject(ObjectInfoArgs e)
		{
			// The base button is painted first, so the dots lie on top of it.
			base.DrawObject(e);
			if (e is NavigationPaneOverflowPanelObjectInfo navigationPaneOverflowPanelObjectInfo)
			{
				DrawNotification(navigationPaneOverflowPanelObjectInfo);
			}
		}

		private SkinElementInfo CreateInfo(string element, Rectangle bounds)
		{
			return new SkinElementInfo(NavPaneSkins.GetSkin(NavBar)[element], bounds);
		}

		private void DrawNotification(NavigationPaneOverflowPanelObjectInfo e)
		{
			var image = e.Image;
			if (image == null)
			{
				return;
			}
			if (e.IsChevron)
			{
				return;
			}
			// Items that are not GarvanexNavBarItem are skipped. ShowNotification is not checked
			// here, so text alone raises a dot.
			var links = e.Group.ItemLinks.Select(link => link.Item).OfType<GarvanexNavBarItem>();
			bool hasWarning = false, hasCritical = false;
			foreach (var link in links)
			{
				if (link.Notification?.CriticalText != null)
				{
					hasCritical = true;
				}
				if (link.Notification?.WarningText != null)
				{
					hasWarning = true;
				}
			}
			if (!(hasCritical | hasWarning))
			{
				return;
			}
			int diameter = 8;
			string itemName = e.IsChevron ? NavPaneSkins.SkinOverflowPanelExpandItem : NavPaneSkins.SkinOverflowPanelItem;
			SkinElementInfo elementInfo = CreateInfo(itemName, e.Bounds);
			Size glyph = image.Size;
			Rectangle imgBounds = ObjectPainter.GetObjectClientRectangle(e.Graphics, SkinElementPainter.Default, elementInfo);
			// The glyph rectangle is found by centering the image in the skin element's client
			// area. The dot's center is the glyph's top-right corner; with diameter 8, that is 4px
			// left of and 4px above it.
			Rectangle glyphBounds = new Rectangle(imgBounds.X + (imgBounds.Width - glyph.Width) / 2, imgBounds.Y + (imgBounds.Height - glyph.Height) / 2, glyph.Width, glyph.Height);
			int y = glyphBounds.Y - diameter / 2;
			int x = glyphBounds.Right - diameter / 2;
			GraphicsState state = e.Graphics.Save();
			try
			{
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				if (hasWarning)
				{
					// When both dots are shown, the warning dot is shifted half a diameter left.
					// The critical dot is drawn after it, so it overlaps the warning dot on top.
					int left = hasCritical ? x - diameter / 2 : x;
					var rectangle = new Rectangle(left, y, diameter, diameter);
					Brush brush = e.Cache.GetSolidBrush(UiGlobals.WarningNotificationColor);
					e.Graphics.FillEllipse(brush, rectangle);
					// The 2px white outline separates the dot from the glyph and from the other
					// dot.
					Pen pen = e.Cache.GetPen(Color.White, 2);
					e.Graphics.DrawEllipse(pen, rectangle);
				}
				if (hasCritical)
				{
					var rectangle = new Rectangle(x, y, diameter, diameter);
					Brush brush = e.Cache.GetSolidBrush(UiGlobals.CriticalNotificationColor);
					e.Graphics.FillEllipse(brush, rectangle);
					Pen pen = e.Cache.GetPen(Color.White, 2);
					e.Graphics.DrawEllipse(pen, rectangle);
				}
			}
			finally
			{
				e.Graphics.Restore(state);
			}
		}
	}
}
