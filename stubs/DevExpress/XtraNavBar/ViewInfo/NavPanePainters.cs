// Stand-in for the DevExpress navigation-pane painters (DevExpress can't be had here): the link
// painter and the footer (overflow panel) painters, with the info they draw from.
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>
    /// A link's layout: its row, image, caption and the area a click hits.
    /// </summary>
    public class NavLinkInfoArgs : ObjectInfoArgs
    {
        public NavLinkInfoArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; }

        public Rectangle ImageRectangle { get; set; }

        public Rectangle CaptionRectangle { get; set; }

        public Rectangle RealCaptionRectangle { get; set; }

        public Rectangle HitRectangle { get; set; }
    }

    /// <summary>
    /// Lays out and draws one link: image on the left, caption beside it, selection on top.
    /// </summary>
    public class SkinNavigationPaneLinkPainter : ObjectPainter
    {
        private const int ImageIndent = 2;

        public SkinNavigationPaneLinkPainter(NavBarControl navBar)
        {
            NavBar = navBar;
        }

        public NavBarControl NavBar { get; }

        /// <summary>
        /// Raises the nav bar's CustomDrawLink, then, unless handled, draws background, image and
        /// caption, and selection.
        /// </summary>
        public override void DrawObject(ObjectInfoArgs e)
        {
            var info = e as NavLinkInfoArgs;
            var custom = CreateDrawArgs(e);
            RaiseDrawLink(custom);
            if (custom.Handled)
            {
                return;
            }
            DrawLinkBackground(info);
            DrawLinkCore(info, custom);
            DrawLinkSelection(info);
        }

        public override Rectangle CalcObjectBounds(ObjectInfoArgs e)
        {
            return CalcSmallBounds(e, e.Bounds);
        }

        /// <summary>
        /// Places image and caption in the row r and returns the row with its height set.
        /// </summary>
        protected virtual Rectangle CalcSmallBounds(ObjectInfoArgs e, Rectangle r)
        {
            var info = (NavLinkInfoArgs)e;
            var imageSize = CalcImageSize(e);
            var image = Rectangle.Empty;
            var caption = r;
            if (!imageSize.IsEmpty)
            {
                image = new Rectangle(r.X + 2, r.Y, imageSize.Width + GetImageIndent(e) * 2, imageSize.Height + GetImageIndent(e) * 2);
                caption.X = image.Right + 4;
                caption.Width = r.Right - 4 - caption.X;
            }
            else
            {
                int indent = CalcLinkIndentWithoutImage(caption.X, info);
                caption.X += indent;
                caption.Width -= indent;
            }
            var text = CalcBestTextSize(e, Math.Max(1, caption.Width));
            if (image.Height < text.Height + 4)
            {
                image.Y += (text.Height + 4 - image.Height) / 2;
            }
            caption.Height = Math.Max(image.Height, text.Height + 4);
            caption.Width = Math.Min(caption.Width, text.Width);
            info.ImageRectangle = image;
            info.CaptionRectangle = caption;
            info.RealCaptionRectangle = caption;
            info.HitRectangle = image.IsEmpty ? caption : Rectangle.FromLTRB(image.Left, caption.Top, caption.Right, caption.Bottom);
            r.Height = caption.Height;
            info.Bounds = r;
            return r;
        }

        protected Size CalcBestTextSize(ObjectInfoArgs e, int width)
        {
            var link = GetLink(e);
            var appearance = GetLinkAppearance(e, e.State);
            return TextRenderer.MeasureText(e.Graphics, GetCaption(link), appearance.Font, new Size(width, int.MaxValue),
                                            TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }

        protected Size CalcImageSize(ObjectInfoArgs e)
        {
            return GetLink(e)?.Item.SmallImage?.Size ?? Size.Empty;
        }

        /// <summary>
        /// A link without an image in a group whose other links have one takes the room of their
        /// image, so all captions line up; 6 pixels in a group without images.
        /// </summary>
        protected int CalcLinkIndentWithoutImage(int x, NavLinkInfoArgs e)
        {
            var image = e?.Link?.Group?.ItemLinks.Select(link => link.Item.SmallImage).FirstOrDefault(x => x != null);
            return image == null ? 6 : 2 + image.Width + ImageIndent * 2 + 4;
        }

        protected int GetImageIndent(ObjectInfoArgs e)
        {
            return ImageIndent;
        }

        protected NavBarItemLink GetLink(ObjectInfoArgs e)
        {
            return (e as NavLinkInfoArgs)?.Link;
        }

        protected bool IsItemExists(NavLinkInfoArgs e)
        {
            return e?.Link?.Item != null;
        }

        /// <summary>
        /// The item's appearance over the nav bar's font and colour; grey when disabled.
        /// </summary>
        protected AppearanceObject GetLinkAppearance(ObjectInfoArgs e, ObjectState state)
        {
            var item = GetLink(e)?.Item;
            var appearance = new AppearanceObject { Font = NavBar.Font, ForeColor = NavBar.ForeColor };
            if (item != null && item.Appearance.Options.UseForeColor && !item.Appearance.ForeColor.IsEmpty)
            {
                appearance.ForeColor = item.Appearance.ForeColor;
            }
            if (item != null && item.Appearance.Options.UseFont)
            {
                appearance.Font = item.Appearance.Font;
            }
            if ((state & ObjectState.Disabled) != 0)
            {
                appearance.ForeColor = SystemColors.GrayText;
            }
            return appearance;
        }

        protected CustomDrawNavBarElementEventArgs CreateDrawArgs(ObjectInfoArgs e)
        {
            var link = GetLink(e);
            return new CustomDrawNavBarElementEventArgs(e, GetCaption(link), link?.Item.SmallImage, GetLinkAppearance(e, e.State));
        }

        protected void RaiseDrawLink(CustomDrawNavBarElementEventArgs e)
        {
            NavBar.RaiseCustomDrawLink(e);
        }

        protected void DrawLinkBackground(NavLinkInfoArgs e)
        {
            if ((e.State & ObjectState.Hot) != 0)
            {
                e.Graphics.FillRectangle(e.Cache.GetSolidBrush(SystemColors.ControlLight), e.Bounds);
            }
        }

        /// <summary>
        /// Draws the image (in the caption colour when the nav bar skins glyphs) and the caption.
        /// </summary>
        protected void DrawLinkCore(NavLinkInfoArgs e, CustomDrawNavBarElementEventArgs custom)
        {
            var appearance = custom.Appearance;
            if (custom.Image != null && !e.ImageRectangle.IsEmpty)
            {
                var image = NavBar.AllowGlyphSkinning ? ImageColorizer.GetColoredImage(custom.Image, appearance.ForeColor) : custom.Image;
                var size = custom.Image.Size;
                e.Graphics.DrawImage(image, new Rectangle(e.ImageRectangle.X + (e.ImageRectangle.Width - size.Width) / 2,
                                                          e.ImageRectangle.Y + (e.ImageRectangle.Height - size.Height) / 2, size.Width, size.Height));
                if (NavBar.AllowGlyphSkinning)
                {
                    image.Dispose();
                }
            }
            TextRenderer.DrawText(e.Graphics, custom.Caption, appearance.Font, e.CaptionRectangle, appearance.ForeColor,
                                  TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// Marks the group's selected link with a bar at its left edge and a light fill.
        /// </summary>
        protected void DrawLinkSelection(NavLinkInfoArgs e)
        {
            if ((e.State & ObjectState.Selected) == 0)
            {
                return;
            }
            e.Graphics.FillRectangle(e.Cache.GetSolidBrush(Color.FromArgb(48, SystemColors.Highlight)), e.Bounds);
            e.Graphics.FillRectangle(e.Cache.GetSolidBrush(SystemColors.Highlight), new Rectangle(e.Bounds.X, e.Bounds.Y, 3, e.Bounds.Height));
        }

        private string GetCaption(NavBarItemLink link)
        {
            var caption = link?.Caption ?? string.Empty;
            var allowHtml = link?.Item.AllowHtmlString ?? DefaultBoolean.Default;
            return allowHtml == DefaultBoolean.True || (allowHtml == DefaultBoolean.Default && NavBar.AllowHtmlString) ? HtmlText.ToPlain(caption) : caption;
        }
    }

    /// <summary>
    /// A group button of the footer.
    /// </summary>
    public class NavigationPaneOverflowPanelObjectInfo : ObjectInfoArgs
    {
        public NavigationPaneOverflowPanelObjectInfo(NavBarGroup group)
        {
            Group = group;
        }

        public NavBarGroup Group { get; }

        public Image Image => Group?.SmallImage;

        /// <summary>
        /// Whether this is the chevron that opens a menu of the groups; the stand-in's footer has
        /// none.
        /// </summary>
        public bool IsChevron => false;
    }

    /// <summary>
    /// Draws a group button: the skin element by state, then the group's image centred in the
    /// element's client area (its caption when it has no image).
    /// </summary>
    public class NavigationPaneOverflowPanelObjectPainter : ObjectPainter
    {
        public NavigationPaneOverflowPanelObjectPainter(NavBarControl navBar)
        {
            NavBar = navBar;
        }

        public NavBarControl NavBar { get; }

        public override void DrawObject(ObjectInfoArgs e)
        {
            var info = (NavigationPaneOverflowPanelObjectInfo)e;
            var element = new SkinElementInfo(NavPaneSkins.GetSkin(NavBar)[info.IsChevron ? NavPaneSkins.SkinOverflowPanelExpandItem : NavPaneSkins.SkinOverflowPanelItem], e.Bounds)
            {
                Cache = e.Cache,
                State = e.State,
            };
            SkinElementPainter.Default.DrawObject(element);
            var client = GetObjectClientRectangle(e.Graphics, SkinElementPainter.Default, element);
            var image = info.Image;
            if (image == null)
            {
                TextRenderer.DrawText(e.Graphics, info.Group?.Caption, NavBar.Font, client, NavBar.ForeColor,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                return;
            }
            e.Graphics.DrawImage(image, new Rectangle(client.X + (client.Width - image.Width) / 2, client.Y + (client.Height - image.Height) / 2, image.Width, image.Height));
        }
    }

    public class SkinNavigationPaneOverflowPanelObjectPainter : NavigationPaneOverflowPanelObjectPainter
    {
        public SkinNavigationPaneOverflowPanelObjectPainter(NavBarControl navBar)
            : base(navBar)
        {
        }
    }

    /// <summary>
    /// Draws the footer: its background and each group button with the button painter.
    /// </summary>
    public class SkinNavigationPaneOverflowPanelPainter : ObjectPainter
    {
        private NavigationPaneOverflowPanelObjectPainter _buttonPainter;

        public SkinNavigationPaneOverflowPanelPainter(NavBarControl navBar)
        {
            NavBar = navBar;
        }

        public NavBarControl NavBar { get; }

        public NavigationPaneOverflowPanelObjectPainter ButtonPainter => _buttonPainter ?? (_buttonPainter = CreateButtonPainter());

        public override void DrawObject(ObjectInfoArgs e)
        {
            e.Graphics.FillRectangle(e.Cache.GetSolidBrush(SystemColors.Control), e.Bounds);
            e.Graphics.DrawLine(e.Cache.GetPen(SystemColors.ControlDark, 1), e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
            foreach (var button in NavBar.ViewInfo.GroupButtons)
            {
                ButtonPainter.DrawObject(button);
            }
        }

        protected virtual NavigationPaneOverflowPanelObjectPainter CreateButtonPainter()
        {
            return new SkinNavigationPaneOverflowPanelObjectPainter(NavBar);
        }
    }
}
