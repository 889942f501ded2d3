namespace Garvanex.Shell.Views.TableViews.Monitoring.VideoWalls
{
    /// <summary>
    /// Renders the video walls monitoring table view.
    /// </summary>
    public class VideoWallsTableView : ResourcesTableView<VideoWallsTableViewModel>
    {
    }
}
