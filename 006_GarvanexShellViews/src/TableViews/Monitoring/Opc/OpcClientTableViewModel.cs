namespace Garvanex.Shell.Views.TableViews.Monitoring.Opc
{
    /// <summary>
    /// The OPC clients monitoring table: lists the server's OPC clients, read-only.
    /// </summary>
    public class OpcClientTableViewModel : ResourcesTableViewModel<CentralServer.OpcClientConfig>
    {
        public OpcClientTableViewModel() : base(editable: false)
        {
        }
    }
}
