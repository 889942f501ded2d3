namespace Garvanex.Shell.Views.TableViews.Configuration.ModbusClients
{
    /// <summary>
    /// The Modbus clients table: the server's Modbus clients.
    /// </summary>
    public class ModbusClientsTableViewModel : ResourcesTableViewModel<CentralServer.ModbusClient>
    {
    }
}
