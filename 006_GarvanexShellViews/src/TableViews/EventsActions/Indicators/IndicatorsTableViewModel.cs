namespace Garvanex.Shell.Views.TableViews.EventsActions.Indicators
{
    /// <summary>
    /// The indicators table: the server's indicators.
    /// </summary>
    public class IndicatorsTableViewModel : ResourcesTableViewModel<CentralServer.Indicator>
    {
    }
}
