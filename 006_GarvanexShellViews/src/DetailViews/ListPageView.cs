using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// A page that starts with a list and, under it, a row of command buttons.
    /// </summary>
    public class ListPageView : DetailPageView
    {
        private readonly FlowLayoutPanel _commands = new FlowLayoutPanel { Name = "_commands", Dock = DockStyle.Top, AutoSize = true };

        public ListPageView()
        {
            // Docked to the top, the last added control is the topmost.
            Panel.Controls.Add(_commands);
            Panel.Controls.Add(List);
        }

        protected ListBox List { get; } = new GarvanexListBox { Name = "_list", Dock = DockStyle.Top, Height = 200, IntegralHeight = false, FormattingEnabled = true };

        /// <summary>
        /// Adds a button to the end of the command row.
        /// </summary>
        protected GarvanexSimpleButton AddCommandButton(string name, string text)
        {
            var button = new GarvanexSimpleButton { Name = name, Text = text };
            _commands.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Adds a control under the list and the command row.
        /// </summary>
        protected void AddBelow(Control control)
        {
            control.Dock = DockStyle.Top;
            Panel.Controls.Add(control);
            Panel.Controls.SetChildIndex(control, 0);
        }
    }
}
