using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    /// <summary>
    /// The layout template editor: its details page.
    /// </summary>
    public class LayoutTemplateViewModel : ResourceViewModel<CentralServer.LayoutTemplate>
    {
        public LayoutTemplateViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
