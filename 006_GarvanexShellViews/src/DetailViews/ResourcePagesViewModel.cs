using CentralServer;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// The editor of a configured resource: the pages every resource has, then its details page
    /// and the given pages, in that order.
    /// </summary>
    public class ResourcePagesViewModel<T> : ResourceViewModel<T> where T : class, IResource, new()
    {
        public ResourcePagesViewModel(params PageViewType[] pages)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            foreach (var page in pages)
            {
                PageViewModelInfos.Register(new PageViewModelInfo(page));
            }
        }
    }
}
