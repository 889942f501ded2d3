using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Designers;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// Any editors under a caption and over a description: they go on Panel, the wrapper's
    /// content, which grows with them.
    /// </summary>
    [Designer(typeof(PanelHolderDesigner))]
    public class GarvanexWrapper : EditorWrapper, IPanelHolder
    {
        private DockStyle? _panelDockStyle;

        public GarvanexWrapper()
        {
            Panel = new ContentPanel
            {
                Name = "Panel",
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
                Margin = new Padding(0),
            };
            Content = Panel;
            AutoSize = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Panel { get; }

        Control IPanelHolder.Panel => Panel;

        /// <summary>
        /// How the panel docks in its cell; null keeps the panel's own docking.
        /// </summary>
        [DefaultValue(null)]
        public DockStyle? PanelDockStyle
        {
            get { return _panelDockStyle; }
            set
            {
                _panelDockStyle = value;
                if (value.HasValue)
                {
                    Panel.Dock = value.Value;
                }
            }
        }

        /// <summary>
        /// The wrapper's content, which grows with its editors; an editor that fills it (as a
        /// designer docks a single editor) counts with its own preferred height.
        /// </summary>
        private sealed class ContentPanel : Panel
        {
            public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
            {
                var size = base.GetPreferredSize(proposedSize);
                foreach (Control control in Controls)
                {
                    if (control.Visible && control.Dock == DockStyle.Fill)
                    {
                        size.Height = System.Math.Max(size.Height, control.PreferredSize.Height + control.Margin.Vertical + Padding.Vertical);
                    }
                }

                return size;
            }
        }
    }
}
