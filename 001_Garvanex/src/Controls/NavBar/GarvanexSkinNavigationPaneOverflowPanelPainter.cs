/*
 * Overflow-panel painter whose only change is creating
 * GarvanexSkinNavigationPaneOverflowPanelObjectPainter for its buttons, so the notification dots
 * get drawn.
 */
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;

namespace Garvanex.Controls.NavBar
{
	public class GarvanexSkinNavigationPaneOverflowPanelPainter : SkinNavigationPaneOverflowPanelPainter
	{
		public GarvanexSkinNavigationPaneOverflowPanelPainter(NavBarControl navBar) : base(navBar)
		{
		}

		protected override NavigationPaneOverflowPanelObjectPainter CreateButtonPainter()
		{
			return new GarvanexSkinNavigationPaneOverflowPanelObjectPainter(base.NavBar);
		}
	}
}
