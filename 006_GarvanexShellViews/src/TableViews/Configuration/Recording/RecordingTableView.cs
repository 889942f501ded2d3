namespace Garvanex.Shell.Views.TableViews.Configuration.Recording
{
    /// <summary>
    /// Renders the recording table view.
    /// </summary>
    public class RecordingTableView : ResourcesTableView<RecordingTableViewModel>
    {
    }
}
