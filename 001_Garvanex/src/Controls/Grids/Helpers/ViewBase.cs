using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// The base of a view that shows a table under a table header (Header, at the top); the view
    /// adds its grid and buttons under it.
    /// </summary>
    public class ViewBase : GarvanexXtraUserControl
    {
        public ViewBase()
        {
            Header = new GarvanexTableHeaderControl { Name = "Header", Dock = DockStyle.Top };
            Controls.Add(Header);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexTableHeaderControl Header { get; }
    }
}
