/*
 * Paints navigation-pane links with up to two notification badges, critical and warning, placed
 * right after the caption text. CalcSmallBounds lays out the image, caption and badge rectangles
 * and stores them on GarvanexNavLinkInfoArgs. DrawNotification later paints from those stored
 * rectangles, so layout must run before drawing. Badge sizes come from measuring the notification
 * text with the item's badge appearance, up to 512 pixels wide.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Tools;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.NavPaneForms;
using DevExpress.XtraNavBar.ViewInfo;

namespace Garvanex.Controls.NavBar
{
	public class GarvanexSkinNavigationPaneLinkPainter : SkinNavigationPaneLinkPainter
	{
		public GarvanexSkinNavigationPaneLinkPainter(NavBarControl navBar) : base(navBar)
		{
		}

		public override void DrawObject(ObjectInfoArgs e)
		{
			NavLinkInfoArgs linkArgs = e as NavLinkInfoArgs;
			// If a custom-draw handler sets Handled, none of the default parts below are drawn,
			// badges included.
			CustomDrawNavBarElementEventArgs customDrawNavBarElementEventArgs = CreateDrawArgs(e);
			RaiseDrawLink(customDrawNavBarElementEventArgs);
			if (customDrawNavBarElementEventArgs.Handled)
			{
				return;
			}
			DrawLinkBackground(linkArgs);
			DrawLinkCore(linkArgs, customDrawNavBarElementEventArgs);
			DrawNotification(linkArgs, customDrawNavBarElementEventArgs);
			// Selection is drawn last, so it sits over the badges as well as the caption.
			DrawLinkSelection(linkArgs);
		}

		protected override Rectangle CalcSmallBounds(ObjectInfoArgs e, Rectangle r)
		{
			var rectangle = r;
			Rectangle bounds = r;
			GarvanexNavLinkInfoArgs garvanexNavLinkInfoArgs = e as GarvanexNavLinkInfoArgs;
			// The item's preferred image size is used when an item exists. Otherwise the painter's
			// computed size is used.
			Size imageSize = IsItemExists(garvanexNavLinkInfoArgs) ? garvanexNavLinkInfoArgs.Link.Item.GetPrefferedImageSize(CalcImageSize(e)) : CalcImageSize(e);
			if (!imageSize.IsEmpty)
			{
				// The image box starts 2px in from the left and is padded by the image indent on
				// each side. The caption starts 4px right of it and ends 4px before the right
				// edge.
				rectangle.X += 2;
				rectangle.Height = imageSize.Height + GetImageIndent(e) * 2;
				rectangle.Width = imageSize.Width + GetImageIndent(e) * 2;
				bounds.X = rectangle.Right + 4;
				bounds.Width = r.Right - 4 - bounds.X;
			}
			else
			{
				rectangle = Rectangle.Empty;
				// Without an image, the image box is empty and the caption is shifted right by the
				// no-image indent.
				int i = CalcLinkIndentWithoutImage(bounds.X, garvanexNavLinkInfoArgs);
				bounds.X += i;
				bounds.Width -= i;
			}
			Size warningNotificationSize = CalcWarningNotificationSize(garvanexNavLinkInfoArgs, 512);
			Rectangle warningNotification, warningNotificationText;
			if (warningNotificationSize.Width > 0)
			{
				warningNotificationText = new Rectangle(new Point(r.Right - warningNotificationSize.Width, bounds.Y), warningNotificationSize);
				warningNotification = warningNotificationText;
				// The text box is padded 2px on every side and then widened to at least its
				// height. For example, text 7x13 becomes 11x17, delta (17-11)/2=3 widens it to
				// 17x17, so a single digit gets a round badge.
				warningNotification.Inflate(2, 2);
				if (warningNotification.Width < warningNotification.Height)
				{
					int delta = (warningNotification.Height - warningNotification.Width) / 2;
					warningNotification.Inflate(delta, 0);
				}
				// Room for the badge plus a 2px gap is taken from the caption width, clamped at
				// zero.
				bounds.Width = bounds.Width - warningNotification.Width - 2;
				if (bounds.Width < 0)
				{
					bounds.Width = 0;
				}
			}
			else
			{
				warningNotification = Rectangle.Empty;
				warningNotificationText = Rectangle.Empty;
			}
			Size criticalNotificationSize = CalcCriticalNotificationSize(garvanexNavLinkInfoArgs, 512);
			Rectangle criticalNotification, criticalNotificationText;
			if (criticalNotificationSize.Width > 0)
			{
				criticalNotificationText = new Rectangle(new Point(r.Right - criticalNotificationSize.Width, bounds.Y), criticalNotificationSize);
				criticalNotification = criticalNotificationText;
				criticalNotification.Inflate(2, 2);
				if (criticalNotification.Width < criticalNotification.Height)
				{
					int delta = (criticalNotification.Height - criticalNotification.Width) / 2;
					criticalNotification.Inflate(delta, 0);
				}
				bounds.Width = bounds.Width - criticalNotification.Width - 2;
				if (bounds.Width < 0)
				{
					bounds.Width = 0;
				}
			}
			else
			{
				criticalNotification = Rectangle.Empty;
				criticalNotificationText = Rectangle.Empty;
			}
			// The caption is measured in whatever width is left after both badges are reserved.
			var sizeCaption = CalcBestTextSize(e, bounds.Width);
			if (rectangle.Height < sizeCaption.Height + 4)
			{
				// A shorter image is centered against the caption row. For example, an image box
				// 20 high with caption height 22 gives 22+4=26, so Y moves down (26-20)/2=3.
				rectangle.Y += (sizeCaption.Height + 4 - rectangle.Height) / 2;
			}
			bounds.Height = Math.Max(rectangle.Height, sizeCaption.Height + 4);
			// The caption shrinks to its measured text width, so the badges follow the text rather
			// than the row's right edge. A width already clamped to zero stays zero.
			bounds.Width = bounds.Width == 0 ? 0 : sizeCaption.Width;
			int xShift = 0;
			if (!criticalNotification.IsEmpty)
			{
				int top = bounds.Top + bounds.Height / 2;
				criticalNotification.Y = top - criticalNotification.Height / 2;
				criticalNotificationText.Y = top - criticalNotificationText.Height / 2;
				// The offset moves the badge so its left edge lands at bounds.Right + 2, just
				// after the caption text.
				xShift = criticalNotification.X - bounds.Right - 2;
				criticalNotification.Offset(-xShift, 0);
				criticalNotificationText.Offset(-xShift, 0);
			}
			if (!warningNotification.IsEmpty)
			{
				int top = bounds.Top + bounds.Height / 2;
				warningNotification.Y = top - warningNotification.Height / 2;
				warningNotificationText.Y = top - warningNotificationText.Height / 2;
				xShift = warningNotification.X - bounds.Right - 2;
				if (criticalNotification != Rectangle.Empty)
				{
					// When both badges exist, the warning badge moves past the critical one plus
					// 2px, giving the order: caption, critical, warning.
					xShift -= criticalNotification.Width + 2;
				}
				warningNotification.Offset(-xShift, 0);
				warningNotificationText.Offset(-xShift, 0);
			}
			// Results are written to e as GarvanexNavLinkInfoArgs, so this painter expects that
			// argument type.
			garvanexNavLinkInfoArgs.ImageRectangle = rectangle;
			garvanexNavLinkInfoArgs.CaptionRectangle = bounds;
			garvanexNavLinkInfoArgs.RealCaptionRectangle = garvanexNavLinkInfoArgs.CaptionRectangle;
			// With an image, the hit area runs from the image's left edge to the caption's right
			// edge, so the badges beyond the caption are outside it.
			garvanexNavLinkInfoArgs.HitRectangle = imageSize.IsEmpty ? garvanexNavLinkInfoArgs.CaptionRectangle : new Rectangle(rectangle.Location, new Size(bounds.Right - rectangle.Location.X, rectangle.Bottom - bounds.Y));
			// The row keeps the incoming X and width, and takes the caption row's height.
			r.Height = bounds.Height;
			garvanexNavLinkInfoArgs.Bounds = r;
			garvanexNavLinkInfoArgs.CriticalNotificationRectangle = criticalNotification;
			garvanexNavLinkInfoArgs.CriticalNotificationTextRectangle = criticalNotificationText;
			garvanexNavLinkInfoArgs.WarningNotificationRectangle = warningNotification;
			garvanexNavLinkInfoArgs.WarningNotificationTextRectangle = warningNotificationText;
			return r;
		}

		/// <summary>
		/// Returns Size.Empty unless an item exists, ShowNotification is on, and CriticalText is
		/// non-null. An empty size means no badge is laid out.
		/// </summary>
		private Size CalcCriticalNotificationSize(GarvanexNavLinkInfoArgs e, int maxWidth)
		{
			var garvanexNavBarItem = e.GetNavBarItem();
			if (garvanexNavBarItem == null)
			{
				return Size.Empty;
			}
			if (!garvanexNavBarItem.ShowNotification)
			{
				return Size.Empty;
			}
			if (garvanexNavBarItem.Notification?.CriticalText == null)
			{
				return Size.Empty;
			}
			var appearance = garvanexNavBarItem.CriticalNotificationAppearance;
			return appearance.CalcTextSize(e.Graphics, appearance.GetStringFormat(), garvanexNavBarItem.Notification.CriticalText, maxWidth).ToSize();
		}

		private Size CalcWarningNotificationSize(GarvanexNavLinkInfoArgs e, int maxWidth)
		{
			var garvanexNavBarItem = e.GetNavBarItem();
			if (garvanexNavBarItem == null)
			{
				return Size.Empty;
			}
			if (!garvanexNavBarItem.ShowNotification)
			{
				return Size.Empty;
			}
			if (garvanexNavBarItem.Notification?.WarningText == null)
			{
				return Size.Empty;
			}
			var appearance = garvanexNavBarItem.WarningNotificationAppearance;
			return appearance.CalcTextSize(e.Graphics, appearance.GetStringFormat(), garvanexNavBarItem.Notification.WarningText, maxWidth).ToSize();
		}

		private void DrawNotification(NavLinkInfoArgs e, CustomDrawNavBarElementEventArgs custom)
		{
			GarvanexNavLinkInfoArgs garvanexNavLinkInfoArgs = e as GarvanexNavLinkInfoArgs;
			// Both rectangles empty means CalcSmallBounds reserved no badge, so there is nothing
			// to paint.
			if (garvanexNavLinkInfoArgs.CriticalNotificationRectangle == Rectangle.Empty && garvanexNavLinkInfoArgs.WarningNotificationRectangle == Rectangle.Empty)
			{
				return;
			}
			NavBarItemLink link = base.GetLink(e);
			ObjectState state = e.State;
			if (!link.Enabled)
			{
				state = ObjectState.Disabled;
			}
			GarvanexNavBarItem navBarItem = garvanexNavLinkInfoArgs.GetNavBarItem();
			if (navBarItem?.Notification == null)
			{
				return;
			}
			GraphicsState graphicsState = e.Graphics.Save();
			try
			{
				e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
				if (garvanexNavLinkInfoArgs.CriticalNotificationRectangle != Rectangle.Empty)
				{
					AppearanceObject appearance = navBarItem.CriticalNotificationAppearance;
					// For a disabled link, the badge is filled with the link's disabled text brush
					// instead of the badge's back color.
					Brush brush = (state == ObjectState.Disabled) ? GetLinkAppearance(e, state).GetForeBrush(e.Cache) : appearance.GetBackBrush(e.Cache);
					// A corner radius of about half the height gives pill-shaped ends.
					e.Graphics.FillRoundedRectangle(garvanexNavLinkInfoArgs.CriticalNotificationRectangle, garvanexNavLinkInfoArgs.CriticalNotificationRectangle.Height / 2 - 1, brush);
					e.Graphics.DrawString(navBarItem.Notification.CriticalText, appearance.Font, appearance.GetForeBrush(e.Cache), garvanexNavLinkInfoArgs.CriticalNotificationTextRectangle, appearance.GetTextOptions().GetStringFormat());
				}
				if (garvanexNavLinkInfoArgs.WarningNotificationRectangle != Rectangle.Empty)
				{
					AppearanceObject appearance = navBarItem.WarningNotificationAppearance;
					Brush brush = (state == ObjectState.Disabled) ? GetLinkAppearance(e, state).GetForeBrush(e.Cache) : appearance.GetBackBrush(e.Cache);
					e.Graphics.FillRoundedRectangle(garvanexNavLinkInfoArgs.WarningNotificationRectangle, garvanexNavLinkInfoArgs.WarningNotificationRectangle.Height / 2 - 1, brush);
					e.Graphics.DrawString(navBarItem.Notification.WarningText, appearance.Font, appearance.GetForeBrush(e.Cache), garvanexNavLinkInfoArgs.WarningNotificationTextRectangle, appearance.GetTextOptions().GetStringFormat());
				}
			}
			finally
			{
				e.Graphics.Restore(graphicsState);
			}
		}
	}
}
