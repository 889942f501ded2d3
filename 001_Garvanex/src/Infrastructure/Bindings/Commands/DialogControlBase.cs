using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// The base of a view shown as a dialog with its own buttons: the content in Panel, a panel
    /// for extra commands at the bottom left, and OK and Cancel at the bottom right, which the
    /// derived view binds to its view model's commands.
    /// </summary>
    public class DialogControlBase : GarvanexXtraUserControl
    {
        protected readonly GarvanexSimpleButton _okButton;
        protected readonly GarvanexSimpleButton _cancelButton;

        public DialogControlBase()
        {
            SuspendLayout();
            Panel = new Panel { Name = "Panel", Dock = DockStyle.Fill };
            _okButton = new GarvanexSimpleButton { Name = "_okButton", Text = "OK", AutoSize = true, MinimumSize = new Size(80, 26), Margin = new Padding(6, 0, 0, 0) };
            _cancelButton = new GarvanexSimpleButton { Name = "_cancelButton", Text = "Cancel", AutoSize = true, MinimumSize = new Size(80, 26), Margin = new Padding(6, 0, 0, 0), CausesValidation = false };
            var buttons = new FlowLayoutPanel { Name = "_buttons", Dock = DockStyle.Right, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            buttons.Controls.Add(_cancelButton);
            buttons.Controls.Add(_okButton);
            LeftCommandPanel = new FlowLayoutPanel { Name = "LeftCommandPanel", Dock = DockStyle.Fill, AutoSize = true, WrapContents = false };
            // Mono sizes an auto-sized panel by its undocked children only, so the footer keeps
            // room for the buttons itself.
            var footer = new Panel { Name = "_footer", Dock = DockStyle.Bottom, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(0, 8, 0, 0), MinimumSize = new Size(0, 8 + 26) };
            footer.Controls.Add(LeftCommandPanel);
            footer.Controls.Add(buttons);
            Controls.Add(Panel);
            Controls.Add(footer);
            ResumeLayout(false);
        }

        /// <summary>
        /// The dialog's content.
        /// </summary>
        public Panel Panel { get; }

        public FlowLayoutPanel LeftCommandPanel { get; }
    }
}
