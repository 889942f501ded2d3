using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Tag
{
    /// <summary>
    /// A tag in the configuration; its own page is Details, matching TagView.
    /// </summary>
    public class TagViewModel : ResourceViewModel<CentralServer.Tag>
    {
        public TagViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
