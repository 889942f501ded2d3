namespace Garvanex.Shell.Views.TableViews.Configuration.GsmModems
{
    /// <summary>
    /// The GSM modems table: the server's GSM modems.
    /// </summary>
    public class GsmModemsTableViewModel : ResourcesTableViewModel<CentralServer.GsmModem>
    {
    }
}
