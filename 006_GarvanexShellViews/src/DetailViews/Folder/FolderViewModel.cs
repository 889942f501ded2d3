/*
 * Folder resource view model over the Configuration database, registering three pages: details,
 * folder resources and folder linked resources.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Folder
{
    public class FolderViewModel : ResourceViewModel<CentralServer.Folder>
    {
        public FolderViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.FolderResources));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.FolderLinkedResources));
        }
    }
}
