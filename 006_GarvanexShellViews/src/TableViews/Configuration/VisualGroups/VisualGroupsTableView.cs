namespace Garvanex.Shell.Views.TableViews.Configuration.VisualGroups
{
    /// <summary>
    /// Renders the visual groups table view.
    /// </summary>
    public class VisualGroupsTableView : ResourcesTableView<VisualGroupsTableViewModel>
    {
    }
}
