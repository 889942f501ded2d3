using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Designers;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view whose editors lie on a Panel in a scrolling area, under a header. A derived view
    /// lays its controls on Panel (the designer does so too) and sets the header's caption and
    /// mode; binding works as for every GarvanexXtraView.
    /// </summary>
    [Designer(typeof(PanelHolderDesigner))]
    public class ScrollableView : GarvanexXtraView, IPanelHolder
    {
        public ScrollableView()
        {
            SuspendLayout();
            Panel = new GarvanexPanel
            {
                Name = "Panel",
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
            };
            ScrollableControl = new GarvanexScrollableControl
            {
                Name = "ScrollableControl",
                Dock = DockStyle.Fill,
                TabStop = false,
                Control = Panel,
            };
            Header = new GarvanexViewHeaderControl
            {
                Name = "Header",
                Dock = DockStyle.Top,
            };
            // The filling area goes first: docking handles it last, after the header took the top.
            Controls.Add(ScrollableControl);
            Controls.Add(Header);
            ResumeLayout(false);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexViewHeaderControl Header { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexScrollableControl ScrollableControl { get; }

        /// <summary>
        /// Where the view's editors go.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexPanel Panel { get; }

        Control IPanelHolder.Panel => Panel;
    }
}
