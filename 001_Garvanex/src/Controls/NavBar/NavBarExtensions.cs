/*
 * Resolves an element's HTML-text setting: an explicit True or False on the element wins,
 * otherwise the owning NavBar's flag is used, and false when there is no NavBar.
 */
using DevExpress.Utils;
using DevExpress.XtraNavBar;

namespace Garvanex.Controls.NavBar
{
	internal static class NavBarExtensions
	{
		public static bool GetAllowHtmlString(this NavElement navElement)
		{
			if (navElement.AllowHtmlString != DefaultBoolean.Default)
			{
				return navElement.AllowHtmlString == DefaultBoolean.True;
			}
			return navElement.NavBar != null && navElement.NavBar.AllowHtmlString;
		}
	}
}
