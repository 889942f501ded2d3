using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.AccessControl
{
    /// <summary>
    /// The access control systems table: the server's access control systems, and its alarm panels
    /// where the licence has their integration.
    /// </summary>
    public class AccessControlTableViewModel : ResourcesTableViewModel<CentralServer.AccessControlConfig>
    {
        public AccessControlTableViewModel()
        {
            AddResourceType<BolidOrionConfig>(new FeatureRestriction(Feature.BolidOrionIntegration));
        }
    }
}
