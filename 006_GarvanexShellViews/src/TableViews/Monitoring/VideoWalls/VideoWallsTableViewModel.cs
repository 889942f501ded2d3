namespace Garvanex.Shell.Views.TableViews.Monitoring.VideoWalls
{
    /// <summary>
    /// The video walls monitoring table: lists the server's video walls, read-only.
    /// </summary>
    public class VideoWallsTableViewModel : ResourcesTableViewModel<CentralServer.VideoWall>
    {
        public VideoWallsTableViewModel() : base(editable: false)
        {
        }
    }
}
