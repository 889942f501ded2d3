using System.Windows.Forms;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
    /// <summary>
    /// The administration profile page. The editor shows it without a wrapper, so the page
    /// carries its own header, whose text the editor sets.
    /// </summary>
    public class AdministrationProfilePageView : DetailPageView
    {
        public AdministrationProfilePageView()
        {
            Header = new GarvanexViewHeaderControl { Name = "Header", Dock = DockStyle.Top };
            Controls.Add(Header);
            Controls.SetChildIndex(Header, Controls.Count - 1);
        }

        public GarvanexViewHeaderControl Header { get; }
    }
}
