using CentralServer;
using Garvanex.Controls;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalServices
{
    /// <summary>
    /// A row of the external services table: a service or a group of services.
    /// </summary>
    public class ExternalServicesTableItem : ResourceTableItem
    {
        public ExternalServicesTableItem(ExternalService externalService) : base(externalService)
        {
        }

        public ExternalServicesTableItem(ExternalServiceGroup externalServiceGroup) : base(externalServiceGroup)
        {
        }
    }

    /// <summary>
    /// The table of the external services and their groups, with the shared resource columns.
    /// </summary>
    public class ExternalServicesTableView : TableView<ExternalServicesTableItem, ExternalServicesTableViewModel>
    {
        public ExternalServicesTableView()
        {
            GridViewBinder.AddResourceColumns<ExternalServicesTableItem>();
        }
    }
}
