namespace Garvanex.Shell.Views.TableViews.Configuration.Reports
{
    /// <summary>
    /// The reports table: the reports the servers compose and send.
    /// </summary>
    public class ReportsTableViewModel : ResourcesTableViewModel<CentralServer.Report>
    {
    }
}
