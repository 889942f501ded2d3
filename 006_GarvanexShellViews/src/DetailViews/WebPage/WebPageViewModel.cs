/*
 * Resource view model for web pages in the configuration database that registers only a details
 * page.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.WebPage
{
    public class WebPageViewModel : ResourceViewModel<ClientUnit>
    {
        public WebPageViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        protected override void BeforeLoad()
        {
            // Refreshes cached web page objects before loading.
            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.WebPage }, DatabaseType.Configuration);
        }
    }
}
