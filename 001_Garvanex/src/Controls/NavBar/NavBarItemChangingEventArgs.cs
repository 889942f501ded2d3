/*
 * Cancellable argument for SelectedItemChanging, holding the current and the proposed selection.
 */
using System.ComponentModel;

namespace Garvanex.Controls.NavBar
{
	public class NavBarItemChangingEventArgs : CancelEventArgs
	{
		public INavBarItem OldValue { get; set; }

		public INavBarItem NewValue { get; set; }
	}
}
