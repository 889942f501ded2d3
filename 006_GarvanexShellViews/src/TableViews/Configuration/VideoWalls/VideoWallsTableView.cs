namespace Garvanex.Shell.Views.TableViews.Configuration.VideoWalls
{
    /// <summary>
    /// Renders the video walls table view.
    /// </summary>
    public class VideoWallsTableView : ResourcesTableView<VideoWallsTableViewModel>
    {
    }
}
