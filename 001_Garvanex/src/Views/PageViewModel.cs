using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>
    /// A page of a multi-page dialog: it loads its part of the edited item and saves it back.
    /// The [View] attribute of its class names the view that shows it.
    /// </summary>
    public abstract class PageViewModel : ChangeableViewModel
    {
        /// <summary>
        /// The page's item in the dialog's navigation, if it has one.
        /// </summary>
        public INavBarItem NavBarItem { get; set; }

        public abstract void Load();

        public abstract void Save();
    }
}
