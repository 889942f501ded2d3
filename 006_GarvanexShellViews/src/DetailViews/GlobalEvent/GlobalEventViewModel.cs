namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    /// <summary>
    /// The editor of a global event: its details page plus the pages every resource has.
    /// </summary>
    public class GlobalEventViewModel : ResourcePagesViewModel<CentralServer.GlobalEvent>
    {
    }
}
