using System.Collections.Generic;

namespace OnvifServer
{
    public enum EStream
    {
        Mainstream,
        Substream
    }

    /// <summary>
    /// One stream of a channel, shown to ONVIF clients as one media profile.
    /// </summary>
    internal class MediaStream
    {
        public int ChannelId { get; private set; }
        public string ChannelName { get; private set; }
        public EStream Stream { get; private set; }
        /// <summary>The path of the stream's RTSP URI.</summary>
        public string RtspPath { get; private set; }
        public int RtspPort { get; private set; }

        public static MediaStream CreateStream(DeviceChannelConfiguration channel, EStream stream)
        {
            var main = stream == EStream.Mainstream;
            return new MediaStream
            {
                ChannelId = channel.ChannelId,
                ChannelName = channel.ChannelName,
                Stream = stream,
                RtspPath = main ? channel.MainStreamRtspPath : channel.SubStreamRtspPath,
                RtspPort = main ? channel.MainStreamRtspPort : channel.SubStreamRtspPort
            };
        }

        /// <summary>
        /// The stream's video parameters from the host's last report, or null when none came.
        /// </summary>
        public VideoParameters GetVideoParameters(Dictionary<int, ChannelParameters> channelParameters)
        {
            if (channelParameters == null || !channelParameters.TryGetValue(ChannelId, out var parameters) || parameters == null)
            {
                return null;
            }
            return Stream == EStream.Mainstream ? parameters.MainVideoParameters : parameters.SubstreamVideoParameters;
        }
    }

    /// <summary>
    /// The streams of a device keyed by profile token, the maps from configuration tokens to
    /// profile tokens, and the channel parameters the host last set.
    /// </summary>
    internal class StreamCollection
    {
        public Dictionary<string, MediaStream> Streams { get; } = new Dictionary<string, MediaStream>();
        public Dictionary<string, string> TokenMapVideoSourceConfToProfile { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> TokenMapVideoEncoderConfToProfile { get; } = new Dictionary<string, string>();
        public Dictionary<int, ChannelParameters> ChannelParamsDictionary { get; set; }
    }

    /// <summary>
    /// Tokens of the ONVIF objects made from a stream; each is unique per channel and stream, so
    /// they can be mapped back to the profile.
    /// </summary>
    internal static class TokenGenerator
    {
        public static string GenerateProfileToken(MediaStream stream)
        {
            return Suffix("Profile", stream);
        }

        public static string GenerateVideoSourceConfigurationToken(MediaStream stream)
        {
            return Suffix("VideoSourceConfiguration", stream);
        }

        public static string GenerateVideoEncoderConfigurationToken(MediaStream stream)
        {
            return Suffix("VideoEncoderConfiguration", stream);
        }

        /// <summary>A video source is the channel itself, shared by its streams.</summary>
        public static string GenerateVideoSourceToken(int channelId)
        {
            return "VideoSource_" + channelId;
        }

        public static string GenerateAudioSourceToken(int channelId)
        {
            return "AudioSource_" + channelId;
        }

        private static string Suffix(string prefix, MediaStream stream)
        {
            return prefix + "_" + stream.ChannelId + (stream.Stream == EStream.Mainstream ? "_main" : "_sub");
        }
    }
}
