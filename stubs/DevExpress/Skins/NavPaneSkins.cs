// Stand-in for the DevExpress skins of the navigation pane (DevExpress can't be had here): named
// elements with content margins, drawn flat.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraNavBar;

namespace DevExpress.Skins
{
    public class SkinElement
    {
        public SkinElement(string name, Padding contentMargins)
        {
            Name = name;
            ContentMargins = contentMargins;
        }

        public string Name { get; }

        public Padding ContentMargins { get; }
    }

    /// <summary>
    /// The elements of one skin by name; an unknown name gets an element with no margins.
    /// </summary>
    public class Skin
    {
        private readonly Dictionary<string, SkinElement> _elements = new Dictionary<string, SkinElement>();

        internal void Add(SkinElement element)
        {
            _elements[element.Name] = element;
        }

        public SkinElement this[string name]
        {
            get
            {
                if (!_elements.TryGetValue(name, out var element))
                {
                    element = new SkinElement(name, Padding.Empty);
                    _elements.Add(name, element);
                }
                return element;
            }
        }
    }

    public static class NavPaneSkins
    {
        public const string SkinOverflowPanelItem = "OverflowPanelItem";
        public const string SkinOverflowPanelExpandItem = "OverflowPanelExpandItem";

        private static readonly Skin NavPaneSkin = CreateSkin();

        public static Skin GetSkin(NavBarControl navBar)
        {
            return NavPaneSkin;
        }

        private static Skin CreateSkin()
        {
            var skin = new Skin();
            skin.Add(new SkinElement(SkinOverflowPanelItem, new Padding(4)));
            skin.Add(new SkinElement(SkinOverflowPanelExpandItem, new Padding(4)));
            return skin;
        }
    }

    public class SkinElementInfo : ObjectInfoArgs
    {
        public SkinElementInfo(SkinElement element, Rectangle bounds)
        {
            Element = element;
            Bounds = bounds;
        }

        public SkinElement Element { get; }
    }

    /// <summary>
    /// Fills a skin element's bounds by state and gives its bounds less the content margins as the
    /// client rectangle.
    /// </summary>
    public class SkinElementPainter : ObjectPainter
    {
        public static SkinElementPainter Default { get; } = new SkinElementPainter();

        public override void DrawObject(ObjectInfoArgs e)
        {
            if ((e.State & (ObjectState.Hot | ObjectState.Pressed | ObjectState.Selected)) != 0)
            {
                e.Graphics.FillRectangle(e.Cache.GetSolidBrush(SystemColors.ControlLight), e.Bounds);
            }
        }

        public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e)
        {
            var margins = (e as SkinElementInfo)?.Element.ContentMargins ?? Padding.Empty;
            var bounds = e.Bounds;
            return new Rectangle(bounds.X + margins.Left, bounds.Y + margins.Top,
                                 bounds.Width - margins.Horizontal, bounds.Height - margins.Vertical);
        }
    }
}
