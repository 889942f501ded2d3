namespace Garvanex.Shell.Views.TableViews.Configuration.MqttClients
{
    /// <summary>
    /// The MQTT clients table: the server's MQTT clients.
    /// </summary>
    public class MqttClientsTableViewModel : ResourcesTableViewModel<CentralServer.MqttClient>
    {
    }
}
