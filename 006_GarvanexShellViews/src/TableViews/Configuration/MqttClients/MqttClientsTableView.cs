namespace Garvanex.Shell.Views.TableViews.Configuration.MqttClients
{
    /// <summary>
    /// Renders the MQTT clients table view.
    /// </summary>
    public class MqttClientsTableView : ResourcesTableView<MqttClientsTableViewModel>
    {
    }
}
