namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices
{
    /// <summary>
    /// The external services monitoring table: lists the server's external services, read-only.
    /// </summary>
    public class ExternalServicesTableViewModel : ResourcesTableViewModel<CentralServer.ExternalService>
    {
        public ExternalServicesTableViewModel() : base(editable: false)
        {
        }
    }
}
