namespace Garvanex.Shell.Views.TableViews.EventsActions.Opc
{
    /// <summary>
    /// The OPC clients table: the server's OPC clients.
    /// </summary>
    public class OpcTableViewModel : ResourcesTableViewModel<CentralServer.OpcClientConfig>
    {
    }
}
