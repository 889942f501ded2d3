using System.Collections.Generic;

namespace OnvifServer
{
    /// <summary>
    /// What the host (the server that owns the channels) drives: one virtual ONVIF device per
    /// server id, its configuration, its channels' stream parameters and its status.
    /// </summary>
    public interface IOnvifServerManager
    {
        void UpdateConfiguration(Dictionary<int, ServerConfiguration> configuration);

        Dictionary<int, DeviceStatus> GetDeviceStatus();

        void SetChannelsParameters(int serverId, Dictionary<int, ChannelParameters> channelParametersDict);

        void Terminate();
    }

    /// <summary>
    /// The host's side: told when a device's status changed, it reads the statuses back through
    /// <see cref="IOnvifServerManager.GetDeviceStatus"/>.
    /// </summary>
    public interface IOnvifServerManagerEventHandler
    {
        void OnStatusUpdated();
    }

    /// <summary>
    /// One virtual ONVIF device: its listener, request handler and streams.
    /// </summary>
    public interface IDevice
    {
        void UpdateConfiguration(ServerConfiguration serverConfiguration);

        void SetChannelsParameters(Dictionary<int, ChannelParameters> channelParametersDict);

        DeviceStatus GetStatus();

        void Terminate();
    }

    /// <summary>
    /// Answers one request taken by the HTTP listener.
    /// </summary>
    internal interface IHttpRequestHandler
    {
        void HandleRequest(System.Net.HttpListenerContext httpListenerContext);
    }
}
