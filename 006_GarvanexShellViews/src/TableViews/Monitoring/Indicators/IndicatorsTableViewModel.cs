namespace Garvanex.Shell.Views.TableViews.Monitoring.Indicators
{
    /// <summary>
    /// The indicators monitoring table: lists the server's indicators, read-only.
    /// </summary>
    public class IndicatorsTableViewModel : ResourcesTableViewModel<CentralServer.Indicator>
    {
        public IndicatorsTableViewModel() : base(editable: false)
        {
        }
    }
}
