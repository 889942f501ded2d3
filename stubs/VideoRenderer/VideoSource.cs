// Stands in for the native client's video source, which streams a channel's video from its server.
using System;
using CentralServer;

namespace Clt
{
    /// <summary>
    /// Which of a channel's streams a video source plays.
    /// </summary>
    public enum SubstreamMode
    {
        /// <summary>
        /// The stream of the best quality the channel has.
        /// </summary>
        Best,
    }

    /// <summary>
    /// A channel's video. No camera can be had here, so a connection fails with the server's
    /// NotAvailable error and the source stays without video.
    /// </summary>
    public class VideoSource : IDisposable
    {
        /// <summary>
        /// Connects to the channel's video; returns 0 on success, else the server's error code.
        /// </summary>
        public int Connect(int channelId, SubstreamMode mode, ConnectionArgs connectionArgs)
        {
            return (int)Error.NotAvailable;
        }

        /// <summary>
        /// Nothing is streamed, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
