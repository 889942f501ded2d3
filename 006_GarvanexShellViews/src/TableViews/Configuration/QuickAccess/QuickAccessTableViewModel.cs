namespace Garvanex.Shell.Views.TableViews.Configuration.QuickAccess
{
    /// <summary>
    /// The quick access table: the quick-access records.
    /// </summary>
    public class QuickAccessTableViewModel : ResourcesTableViewModel<CentralServer.QuickAccessItem>
    {
    }
}
