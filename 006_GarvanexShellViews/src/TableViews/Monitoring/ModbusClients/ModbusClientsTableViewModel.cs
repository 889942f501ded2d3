namespace Garvanex.Shell.Views.TableViews.Monitoring.ModbusClients
{
    /// <summary>
    /// The Modbus clients monitoring table: lists the server's Modbus clients, read-only.
    /// </summary>
    public class ModbusClientsTableViewModel : ResourcesTableViewModel<CentralServer.ModbusClient>
    {
        public ModbusClientsTableViewModel() : base(editable: false)
        {
        }
    }
}
