namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    /// <summary>
    /// The layout template editor: its details page.
    /// </summary>
    public class LayoutTemplateViewModel : ResourcePagesViewModel<CentralServer.LayoutTemplate>
    {
    }
}
