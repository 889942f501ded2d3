namespace Garvanex.Shell.Views.TableViews.Monitoring.Indicators
{
    /// <summary>
    /// Renders the indicators monitoring table view.
    /// </summary>
    public class IndicatorsTableView : ResourcesTableView<IndicatorsTableViewModel>
    {
    }
}
