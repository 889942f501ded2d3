namespace Garvanex.Shell.Views.TableViews.Configuration.Layouts
{
    /// <summary>
    /// The layouts table: the server's layouts.
    /// </summary>
    public class LayoutsTableViewModel : ResourcesTableViewModel<CentralServer.Layout>
    {
    }
}
