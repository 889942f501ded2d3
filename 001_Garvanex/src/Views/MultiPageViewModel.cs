using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>
    /// The content of a multi-page dialog: it loads the edited item into its pages and saves them
    /// back when the dialog is accepted.
    /// </summary>
    public abstract class MultiPageViewModel : ChangeableViewModel
    {
        public abstract void Load();

        public abstract void Save();
    }
}
