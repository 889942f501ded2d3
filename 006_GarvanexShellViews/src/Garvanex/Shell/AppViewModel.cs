/*
 * Command view model that adds a settable default folder id.
 */
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell
{
    public class AppViewModel : CommandViewModel
    {
        public int DefaultFolderId { get; set; }
    }
}
