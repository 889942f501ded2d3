namespace Garvanex.Shell.Views.DetailViews.Tag
{
    /// <summary>
    /// A tag in the configuration; its own page is Details, matching TagView.
    /// </summary>
    public class TagViewModel : ResourcePagesViewModel<CentralServer.Tag>
    {
    }
}
