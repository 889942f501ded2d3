namespace Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates
{
    /// <summary>
    /// The layout templates table: the server's layout templates.
    /// </summary>
    public class LayoutTemplatesTableViewModel : ResourcesTableViewModel<CentralServer.LayoutTemplate>
    {
    }
}
