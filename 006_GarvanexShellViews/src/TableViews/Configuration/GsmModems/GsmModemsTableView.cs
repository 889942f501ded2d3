namespace Garvanex.Shell.Views.TableViews.Configuration.GsmModems
{
    /// <summary>
    /// Renders the GSM modems table view.
    /// </summary>
    public class GsmModemsTableView : ResourcesTableView<GsmModemsTableViewModel>
    {
    }
}
