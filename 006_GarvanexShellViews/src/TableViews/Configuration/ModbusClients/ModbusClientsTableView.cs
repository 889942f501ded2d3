namespace Garvanex.Shell.Views.TableViews.Configuration.ModbusClients
{
    /// <summary>
    /// Renders the Modbus clients table view.
    /// </summary>
    public class ModbusClientsTableView : ResourcesTableView<ModbusClientsTableViewModel>
    {
    }
}
