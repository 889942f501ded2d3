using Garvanex.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.Reports
{
    /// <summary>
    /// The reports table: the reports the servers compose and send.
    /// </summary>
    public class ReportsTableViewModel : ResourcesTableViewModel<CentralServer.Report>
    {
        public ReportsTableViewModel()
        {
            // The table stays disabled unless the Reports feature is present.
            IsEnabled = Globals.Features.Contains(Feature.Reports);
        }
    }
}
