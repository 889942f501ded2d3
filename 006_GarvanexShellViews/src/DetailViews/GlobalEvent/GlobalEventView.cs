namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    /// <summary>
    /// The global event editor: its details page, then the pages every resource shares.
    /// </summary>
    public class GlobalEventView : CsObjectView
    {
        public GlobalEventView()
        {
            AddDetailsPage(ImageType.ClipboardText, () => new GlobalEventDetailView { ViewModel = new GlobalEventDetailViewModel() });
            ViewModel = new GlobalEventViewModel();
        }
    }
}
