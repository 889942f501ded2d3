namespace VMSManagedDevices.Onvif.Clients
{
    /// <summary>
    /// Where the device is reached.
    /// </summary>
    public class NetworkConfig
    {
        public NetworkConfig(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; }

        public int Port { get; }

        /// <summary>"host:port", the way the log names the device.</summary>
        public string GetHostLogString()
        {
            return Host + ":" + Port;
        }
    }
}
