namespace Garvanex.Shell.Views.TableViews.EventsActions.Tags
{
    /// <summary>
    /// The tags table: the server's tags.
    /// </summary>
    public class TagsTableViewModel : ResourcesTableViewModel<CentralServer.Tag>
    {
    }
}
