/*
 * Adds no members; it marks NavBarObjectViewModel as usable where INavBarGroup is required.
 */
using System.ComponentModel;

namespace Garvanex.Controls.NavBar
{
	public class NavBarGroupViewModel : NavBarObjectViewModel, INavBarGroup, INotifyPropertyChanged
	{
	}
}
