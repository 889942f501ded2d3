/*
 * Builds a dialog's bottom bar in code. A fill-docked Panel holds a right-docked, auto-sized strip
 * with the OK and Cancel buttons. A view adds its own controls to Panel, where they share the
 * space left of the strip. Each button carries a DialogResult, which WinForms passes to the owning
 * form when the button is clicked.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.Editors
{
    /// <summary>
    /// The bottom bar of a dialog view: a panel (Panel, for the view's own controls at the left)
    /// and the OK and Cancel buttons at the right.
    /// </summary>
    public class DialogViewFooterControl : GarvanexXtraUserControl
    {
        public DialogViewFooterControl()
        {
            // Layout stays suspended while the children are added; ResumeLayout(false) lifts the
            // suspension without forcing an immediate layout pass.
            SuspendLayout();
            // AutoSize with an 80x26 minimum lets a longer caption widen the button. The 6-pixel
            // left margin keeps the two buttons apart.
            OkButton = new GarvanexSimpleButton { Name = "OkButton", Text = "OK", DialogResult = DialogResult.OK, MinimumSize = new Size(80, 26), AutoSize = true, Margin = new Padding(6, 0, 0, 0) };
            CancelButton = new GarvanexSimpleButton { Name = "CancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, MinimumSize = new Size(80, 26), AutoSize = true, Margin = new Padding(6, 0, 0, 0) };
            var buttons = new FlowLayoutPanel
            {
                Name = "_buttons",
                Dock = DockStyle.Right,
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = false,
                Padding = new Padding(0, 8, 10, 8),
            };
            // With a right-to-left flow, the first control added sits at the far right, so Cancel
            // is placed right of OK.
            buttons.Controls.Add(CancelButton);
            buttons.Controls.Add(OkButton);
            Panel = new Panel { Name = "Panel", Dock = DockStyle.Fill };
            Panel.Controls.Add(buttons);
            Controls.Add(Panel);
            Dock = DockStyle.Bottom;
            Height = 42;
            ResumeLayout(false);
        }

        public Panel Panel { get; }

        public GarvanexSimpleButton OkButton { get; }

        public GarvanexSimpleButton CancelButton { get; }
    }
}
