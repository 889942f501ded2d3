namespace Garvanex.Shell.Views.TableViews.Monitoring.ModbusClients
{
    /// <summary>
    /// Renders the Modbus clients monitoring table view.
    /// </summary>
    public class ModbusClientsTableView : ResourcesTableView<ModbusClientsTableViewModel>
    {
    }
}
