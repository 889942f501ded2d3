// Stand-in for the DevExpress popup menus (DevExpress can't be had here): items shown through a
// WinForms ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Utils.Menu
{
    public enum MenuViewType
    {
        Menu,
        Toolbar,
        RibbonMiniToolbar,
    }

    /// <summary>
    /// Empty in this stub, while the DevExpress IDXMenuManager declares members such as
    /// ShowPopupMenu; Show below takes a manager and never uses it.
    /// </summary>
    public interface IDXMenuManager
    {
    }

    /// <summary>
    /// Draws menus in a look and feel; the stand-in's menus always use the WinForms look.
    /// </summary>
    public class SkinMenuManager : IDXMenuManager
    {
        public SkinMenuManager(UserLookAndFeel lookAndFeel)
        {
            LookAndFeel = lookAndFeel;
        }

        public UserLookAndFeel LookAndFeel { get; }
    }

    /// <summary>
    /// DevExpress menu items also have BeginGroup, Shortcut and Tag, which this stub lacks.
    /// </summary>
    public class DXMenuItem
    {
        private string _caption;
        private Image _image;
        private bool _enabled = true;
        private bool _visible = true;

        public DXMenuItem()
        {
        }

        public DXMenuItem(string caption, EventHandler click)
        {
            _caption = caption;
            if (click != null)
            {
                Click += click;
            }
        }

        public event EventHandler Click;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; if (ToolStripItem != null) ToolStripItem.Text = value; }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; if (ToolStripItem != null) ToolStripItem.Image = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; if (ToolStripItem != null) ToolStripItem.Enabled = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (ToolStripItem != null) ToolStripItem.Visible = value; }
        }

        internal ToolStripMenuItem ToolStripItem { get; private set; }

        internal virtual ToolStripMenuItem CreateToolStripItem()
        {
            ToolStripItem = new ToolStripMenuItem(_caption, _image) { Enabled = _enabled, Visible = _visible };
            ToolStripItem.Click += (sender, e) => OnClick();
            return ToolStripItem;
        }

        protected virtual void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A menu item with a check mark that flips on click; the handler given to the constructor
    /// runs after the flip.
    /// </summary>
    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged)
            : base(caption, null)
        {
            Checked = check;
            Image = image;
            if (checkedChanged != null)
            {
                CheckedChanged += checkedChanged;
            }
        }

        public event EventHandler CheckedChanged;

        public bool Checked { get; set; }

        internal override ToolStripMenuItem CreateToolStripItem()
        {
            var item = base.CreateToolStripItem();
            item.Checked = Checked;
            return item;
        }

        protected override void OnClick()
        {
            Checked = !Checked;
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            base.OnClick();
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
    }

    public class DXPopupMenu : IDisposable
    {
        private ContextMenuStrip _strip;

        public event EventHandler CloseUp;

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        /// <summary>
        /// Stored but never read: Show always builds a ContextMenuStrip, whereas DevExpress uses
        /// this setting to show the items as a toolbar or ribbon mini toolbar.
        /// </summary>
        public MenuViewType MenuViewType { get; set; }

        public void Show(IDXMenuManager manager, Control control, Point position)
        {
            _strip?.Dispose();
            _strip = new ContextMenuStrip();
            foreach (var item in Items)
            {
                _strip.Items.Add(item.CreateToolStripItem());
            }
            _strip.Closed += (sender, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            _strip.Show(control, position);
        }

        public void Dispose()
        {
            _strip?.Dispose();
            _strip = null;
        }
    }
}
