namespace Garvanex.Shell.Views.TableViews.Monitoring.Reports
{
    /// <summary>
    /// The reports monitoring table: lists the server's reports, read-only.
    /// </summary>
    public class ReportsTableViewModel : ResourcesTableViewModel<CentralServer.Report>
    {
        public ReportsTableViewModel() : base(editable: false)
        {
        }
    }
}
