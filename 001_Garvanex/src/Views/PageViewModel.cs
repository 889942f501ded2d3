using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>
    /// A page of a multi-page dialog: it loads its part of the edited item and saves it back.
    /// The [View] attribute of its class names the view that shows it.
    /// </summary>
    public abstract class PageViewModel : ChangeableViewModel
    {
        public abstract void Load();

        public abstract void Save();
    }
}
