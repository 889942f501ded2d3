namespace Garvanex.Shell.Views.TableViews.Monitoring.GsmModems
{
    /// <summary>
    /// Renders the GSM modems monitoring table view.
    /// </summary>
    public class GsmModemsTableView : ResourcesTableView<GsmModemsTableViewModel>
    {
    }
}
