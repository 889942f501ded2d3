namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices
{
    /// <summary>
    /// Renders the external services table view.
    /// </summary>
    public class ExternalServicesTableView : ResourcesTableView<ExternalServicesTableViewModel>
    {
    }
}
