using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A scrolling area: the controls go on its Panel, which scrolls when they do not fit. Control
    /// is the main one of them, docked in the panel as ControlDockStyle says (Top lets a tall
    /// control scroll vertically at the area's width).
    /// </summary>
    public class GarvanexScrollableControl : Panel, IPanelHolder
    {
        private Control _control;
        private DockStyle _controlDockStyle = DockStyle.Fill;

        public GarvanexScrollableControl()
        {
            Panel = new Panel { AutoScroll = true, Dock = DockStyle.Fill, Name = "Panel" };
            Controls.Add(Panel);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Panel { get; }

        Control IPanelHolder.Panel => Panel;

        /// <summary>
        /// The main control; setting it puts it on the panel. Without one, the first control on
        /// the panel.
        /// </summary>
        public Control Control
        {
            get { return _control ?? (Panel.Controls.Count > 0 ? Panel.Controls[0] : null); }
            set
            {
                if (ReferenceEquals(_control, value))
                {
                    return;
                }
                if (_control != null && _control.Parent == Panel)
                {
                    Panel.Controls.Remove(_control);
                }
                _control = value;
                if (_control != null)
                {
                    if (_control.Parent != Panel)
                    {
                        Panel.Controls.Add(_control);
                    }
                    _control.Dock = _controlDockStyle;
                }
            }
        }

        [DefaultValue(DockStyle.Fill)]
        public DockStyle ControlDockStyle
        {
            get { return _controlDockStyle; }
            set
            {
                _controlDockStyle = value;
                var control = Control;
                if (control != null)
                {
                    control.Dock = value;
                }
            }
        }
    }
}
