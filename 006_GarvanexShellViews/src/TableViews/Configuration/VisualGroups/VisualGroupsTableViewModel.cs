namespace Garvanex.Shell.Views.TableViews.Configuration.VisualGroups
{
    /// <summary>
    /// The visual groups table: the server's visual groups.
    /// </summary>
    public class VisualGroupsTableViewModel : ResourcesTableViewModel<CentralServer.VisualGroup>
    {
    }
}
