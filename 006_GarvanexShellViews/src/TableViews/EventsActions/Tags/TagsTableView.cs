namespace Garvanex.Shell.Views.TableViews.EventsActions.Tags
{
    /// <summary>
    /// Renders the tags table view.
    /// </summary>
    public class TagsTableView : ResourcesTableView<TagsTableViewModel>
    {
    }
}
