namespace Garvanex.Shell.Views.TableViews.Configuration.VideoWalls
{
    /// <summary>
    /// The video walls table: the server's video walls.
    /// </summary>
    public class VideoWallsTableViewModel : ResourcesTableViewModel<CentralServer.VideoWall>
    {
    }
}
