using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    /// <summary>
    /// The severities of the bookmark policy page as table rows; the page fills the rows and
    /// follows the current one.
    /// </summary>
    public class SeverityTableViewModel : BaseGridViewModel<SeverityTableItem>
    {
        public SeverityTableViewModel() : base(null)
        {
        }
    }
}
