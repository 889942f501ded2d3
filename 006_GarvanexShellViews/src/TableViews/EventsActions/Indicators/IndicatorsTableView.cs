namespace Garvanex.Shell.Views.TableViews.EventsActions.Indicators
{
    /// <summary>
    /// Renders the indicators table view.
    /// </summary>
    public class IndicatorsTableView : ResourcesTableView<IndicatorsTableViewModel>
    {
    }
}
