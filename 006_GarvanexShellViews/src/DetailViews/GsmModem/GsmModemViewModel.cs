/*
 * Binds CentralServer GsmModem resources from the configuration database and registers the Details
 * page the view provides.
 */
using CentralServer;
using CentralServer.Data;

namespace Garvanex.Shell.Views.DetailViews.GsmModem;

public class GsmModemViewModel : ResourceViewModel<CentralServer.GsmModem>
{
    public GsmModemViewModel()
        : base(DatabaseType.Configuration)
    {
        PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
    }
}
