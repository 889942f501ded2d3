namespace Garvanex.Shell.Views.TableViews.Configuration.Reports
{
    /// <summary>
    /// Renders the reports table view.
    /// </summary>
    public class ReportsTableView : ResourcesTableView<ReportsTableViewModel>
    {
    }
}
