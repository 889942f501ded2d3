namespace Garvanex.Shell.Views.TableViews.Monitoring.Tracks
{
    /// <summary>
    /// The tracks monitoring table: lists the tracks the server reports, read-only.
    /// </summary>
    public class TracksTableViewModel : ResourcesTableViewModel<CentralServer.Track>
    {
        public TracksTableViewModel() : base(editable: false)
        {
        }
    }
}
