namespace Garvanex.Shell.Views.TableViews.Monitoring.Reports
{
    /// <summary>
    /// Renders the reports table view.
    /// </summary>
    public class ReportsTableView : ResourcesTableView<ReportsTableViewModel>
    {
    }
}
