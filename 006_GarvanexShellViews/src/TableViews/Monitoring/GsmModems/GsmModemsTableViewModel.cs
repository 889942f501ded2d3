namespace Garvanex.Shell.Views.TableViews.Monitoring.GsmModems
{
    /// <summary>
    /// The GSM modems monitoring table: lists the server's GSM modems, read-only.
    /// </summary>
    public class GsmModemsTableViewModel : ResourcesTableViewModel<CentralServer.GsmModem>
    {
        public GsmModemsTableViewModel() : base(editable: false)
        {
        }
    }
}
