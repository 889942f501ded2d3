using System.Collections.Generic;
using CentralServer;
using CentralServer.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems
{
    /// <summary>
    /// The items page of an access control configuration: the actions the system's items accept,
    /// as the server last read them into the configuration's definitions.
    /// </summary>
    public class AccessControlItemsPageViewModel : ItemTablePageViewModel<SecurityAction>
    {
        protected override IEnumerable<SecurityAction> Read(CentralServer.AccessControlConfig resource)
        {
            return ParameterHelper.DecodeAsSecurityDefinitions(resource.Definitions).Actions;
        }
    }
}
