namespace Garvanex.Shell.Views.TableViews.Monitoring.MqttClients
{
    /// <summary>
    /// Renders the MQTT clients monitoring table view.
    /// </summary>
    public class MqttClientsTableView : ResourcesTableView<MqttClientsTableViewModel>
    {
    }
}
