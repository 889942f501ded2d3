namespace Garvanex.Shell.Views.TableViews.Monitoring.MqttClients
{
    /// <summary>
    /// The MQTT clients monitoring table: lists the server's MQTT clients, read-only.
    /// </summary>
    public class MqttClientsTableViewModel : ResourcesTableViewModel<CentralServer.MqttClient>
    {
        public MqttClientsTableViewModel() : base(editable: false)
        {
        }
    }
}
