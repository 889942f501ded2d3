/*
 * Runs one ONVIF device endpoint. UpdateConfiguration turns the channel list into media streams
 * with profile and configuration tokens, hands them to the request handler, and starts or keeps
 * the HTTP listener for the configured address and port. The listener reports its state through a
 * callback that stores the DeviceStatus and notifies the event handler. SetChannelsParameters
 * attaches parameters to the stream collection from the latest configuration; a later
 * UpdateConfiguration replaces that collection object.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace OnvifServer;

internal class Device : IDevice
{
    public Device(IOnvifServerManagerEventHandler eventHandler, ClientRequestHandler clientRequestHandler,
        HttpListener listener)
    {
        _eventHandler = eventHandler;
        _clientRequestHandler = clientRequestHandler;
        _httpListener = listener;
    }

    public void UpdateConfiguration(ServerConfiguration serverConfiguration)
    {
        StreamCollection streamCollection = new StreamCollection();
        if (serverConfiguration.Channels != null)
            foreach (var channelConfiguration in serverConfiguration.Channels)
            {
                // A channel contributes a main or sub stream only when that stream's RTSP port is
                // positive; a channel with both ports at 0 contributes nothing.
                if (channelConfiguration.MainStreamRtspPort > 0)
                    AddStream(streamCollection, MediaStream.CreateStream(channelConfiguration, EStream.Mainstream));

                if (channelConfiguration.SubStreamRtspPort > 0)
                    AddStream(streamCollection, MediaStream.CreateStream(channelConfiguration, EStream.Substream));
            }

        _clientRequestHandler.UpdateConfiguration(serverConfiguration, streamCollection);
        _streamCollection = streamCollection;

        string listenAddr = string.IsNullOrEmpty(serverConfiguration.ListeningAddressIPv4)
            ? "*"
            : serverConfiguration.ListeningAddressIPv4;

        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("http://{0}:{1}/", listenAddr, serverConfiguration.ListenPort);
        var httpListenPrefix = sb.ToString();

        // If the prefix is unchanged and the worker is alive, Listen keeps the running listener.
        // The callback runs on the listener thread, and any exception from the event handler is
        // swallowed so the worker keeps going.
        _httpListener.Listen(httpListenPrefix, serverConfiguration.ResourceId, status =>
        {
            try
            {
                SetStatus(status);
            }
            catch (Exception)
            {
            }

            // The listener ignores this return value.
            return null;
        });
    }

    public void SetChannelsParameters(Dictionary<int, ChannelParameters> channelParametersDict)
    {
        _streamCollection.ChannelParamsDictionary = channelParametersDict;
    }

    public DeviceStatus GetStatus()
    {
        return _status;
    }

    public void SetStatus(DeviceStatus status)
    {
        // The field is set before the handler is notified, so GetStatus already returns the new
        // value.
        _status = status;
        _eventHandler.OnStatusUpdated();
    }

    public void Terminate()
    {
        // Blocks until the worker thread exits.
        _httpListener.StopListening();
    }

    private static void AddStream(StreamCollection streamCollection, MediaStream stream)
    {
        // Each stream is stored under its profile token, and its video source and encoder
        // configuration tokens map back to that profile token, so a request naming a configuration
        // token can find the stream.
        var profileToken = TokenGenerator.GenerateProfileToken(stream);
        streamCollection.Streams.Add(profileToken, stream);

        var videoSourceConfToken = TokenGenerator.GenerateVideoSourceConfigurationToken(stream);
        streamCollection.TokenMapVideoSourceConfToProfile.Add(videoSourceConfToken, profileToken);

        var videoEncoderConfToken = TokenGenerator.GenerateVideoEncoderConfigurationToken(stream);
        streamCollection.TokenMapVideoEncoderConfToProfile.Add(videoEncoderConfToken, profileToken);
    }
    
    private IOnvifServerManagerEventHandler _eventHandler;
    private ClientRequestHandler _clientRequestHandler;
    private HttpListener _httpListener;
    private DeviceStatus _status = new DeviceStatus();

    private StreamCollection _streamCollection = new StreamCollection();
}
