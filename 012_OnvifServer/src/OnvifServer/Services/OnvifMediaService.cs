/*
 * Answers the media service operations from a StreamCollection keyed by profile token, which
 * UpdateConfiguration replaces. Profiles, sources and configurations are rebuilt from the streams
 * on every call. The static MediaConfigurations class builds the pieces this service shares with
 * the media2 service, so a change there alters both services' replies. Lookups by profile or
 * configuration token go through MediaConfigurations, so an unknown token ends in the matching
 * ONVIF fault rather than a dictionary exception.
 */
using System.Collections.Generic;
using System.Linq;
using OnvifServer.Media;
using OnvifServer.Schema;

namespace OnvifServer
{
    /// <summary>
    /// The media service (ver10/media/wsdl): one profile per stream, one video source per
    /// channel, audio sources for the channels whose audio the host reported.
    /// </summary>
    internal class OnvifMediaService
    {
        /// <summary>
        /// Starts empty, so calls made before the first update report no profiles or sources.
        /// </summary>
        private StreamCollection _streams = new StreamCollection();

        public void UpdateConfiguration(StreamCollection streamCollection)
        {
            _streams = streamCollection;
        }

        public GetServiceCapabilitiesResponse GetServiceCapabilities(GetServiceCapabilitiesRequest request)
        {
            return new GetServiceCapabilitiesResponse
            {
                Capabilities = new MediaServiceCapabilities
                {
                    ProfileCapabilities = new ProfileCapabilities { MaximumNumberOfProfiles = _streams.Streams.Count },
                    StreamingCapabilities = new StreamingCapabilities { RTP_RTSP_TCP = true }
                }
            };
        }

        public GetProfilesResponse GetProfiles(GetProfilesRequest request)
        {
            // Builds one profile per stream key, in the dictionary's enumeration order.
            return new GetProfilesResponse { Profiles = _streams.Streams.Keys.Select(CreateProfile).ToList() };
        }

        public GetProfileResponse GetProfile(GetProfileRequest request)
        {
            // Called only to throw NoProfile for a null or unknown token, including when the
            // request itself is null. This happens before CreateProfile indexes the dictionary
            // directly.
            MediaConfigurations.GetStream(_streams, request?.ProfileToken);
            return new GetProfileResponse { Profile = CreateProfile(request.ProfileToken) };
        }

        public GetVideoSourcesResponse GetVideoSources(GetVideoSourcesRequest request)
        {
            var sources = _streams.Streams.Values
                .Where(s => s.Stream == EStream.Mainstream)
                .Select(s =>
                {
                    var parameters = s.GetVideoParameters(_streams.ChannelParamsDictionary);
                    return new VideoSource
                    {
                        Token = TokenGenerator.GenerateVideoSourceToken(s.ChannelId),
                        Framerate = parameters?.Framerate ?? 0,
                        Resolution = MediaConfigurations.Resolution(parameters)
                    };
                });
            return new GetVideoSourcesResponse { VideoSources = sources.ToList() };
        }

        public GetAudioSourcesResponse GetAudioSources(GetAudioSourcesRequest request)
        {
            // A null channel dictionary gives no sources. Channels with no entry value or no audio
            // parameters are skipped.
            var sources = (_streams.ChannelParamsDictionary ?? new Dictionary<int, ChannelParameters>())
                .Where(p => p.Value?.AudioParameters != null)
                .Select(p => new AudioSource
                {
                    Token = TokenGenerator.GenerateAudioSourceToken(p.Key),
                    Channels = p.Value.AudioParameters.ChannelNumber
                });
            return new GetAudioSourcesResponse { AudioSources = sources.ToList() };
        }

        /// <summary>The URI carries the stream's path; the caller puts in the scheme, host and port.</summary>
        public GetStreamUriResponse GetStreamUri(GetStreamUriRequest request)
        {
            var stream = MediaConfigurations.GetStream(_streams, request?.ProfileToken);
            // Only the stream's RTSP path is set. InvalidAfterConnect and InvalidAfterReboot stay
            // false, and Timeout stays PT0S.
            return new GetStreamUriResponse { MediaUri = new MediaUri { Uri = stream.RtspPath } };
        }

        public GetVideoSourceConfigurationResponse GetVideoSourceConfiguration(GetVideoSourceConfigurationRequest request)
        {
            // The configuration token is mapped to a profile token through
            // TokenMapVideoSourceConfToProfile. A null or unmapped token gives NoConfig.
            var stream = MediaConfigurations.GetConfiguredStream(_streams, _streams.TokenMapVideoSourceConfToProfile, request?.ConfigurationToken);
            return new GetVideoSourceConfigurationResponse
            {
                Configuration = MediaConfigurations.VideoSourceConfiguration(_streams, stream)
            };
        }

        /// <summary>
        /// Indexes Streams directly, so it needs a token that exists. GetProfiles passes existing
        /// keys, and GetProfile validates its token first.
        /// </summary>
        private Profile CreateProfile(string profileToken)
        {
            var stream = _streams.Streams[profileToken];
            return new Profile
            {
                Token = profileToken,
                Fixed = true,
                Name = MediaConfigurations.Name(stream),
                VideoSourceConfiguration = MediaConfigurations.VideoSourceConfiguration(_streams, stream),
                VideoEncoderConfiguration = MediaConfigurations.VideoEncoderConfiguration(_streams, stream)
            };
        }
    }

    /// <summary>
    /// The ONVIF objects made from a stream, shared by the media and media2 services.
    /// </summary>
    internal static class MediaConfigurations
    {
        /// <summary>The stream of a profile token, or the ter:NoProfile fault.</summary>
        public static MediaStream GetStream(StreamCollection streams, string profileToken)
        {
            // The null check comes first because a dictionary's TryGetValue throws on a null key.
            if (profileToken == null || !streams.Streams.TryGetValue(profileToken, out var stream))
            {
                throw new OnvifFaultException(true, "The requested profile token does not exist", "InvalidArgVal", "NoProfile");
            }
            return stream;
        }

        /// <summary>The stream a configuration token names through the map, or the ter:NoConfig fault.</summary>
        public static MediaStream GetConfiguredStream(StreamCollection streams, Dictionary<string, string> configurationToProfile, string configurationToken)
        {
            if (configurationToken == null || !configurationToProfile.TryGetValue(configurationToken, out var profileToken))
            {
                throw new OnvifFaultException(true, "The requested configuration does not exist", "InvalidArgVal", "NoConfig");
            }
            return streams.Streams[profileToken];
        }

        public static string Name(MediaStream stream)
        {
            // For example, channel name Gate with a sub stream gives "Gate sub stream". Every
            // stream other than the main stream counts as a sub stream.
            return stream.ChannelName + (stream.Stream == EStream.Mainstream ? " main stream" : " sub stream");
        }

        public static VideoResolution Resolution(VideoParameters parameters)
        {
            // Null parameters give a 0 by 0 resolution.
            return new VideoResolution { Width = parameters?.Width ?? 0, Height = parameters?.Height ?? 0 };
        }

        public static VideoSourceConfiguration VideoSourceConfiguration(StreamCollection streams, MediaStream stream)
        {
            var parameters = stream.GetVideoParameters(streams.ChannelParamsDictionary);
            return new VideoSourceConfiguration
            {
                Token = TokenGenerator.GenerateVideoSourceConfigurationToken(stream),
                Name = stream.ChannelName,
                UseCount = 1,
                SourceToken = TokenGenerator.GenerateVideoSourceToken(stream.ChannelId),
                Bounds = new IntRectangle { Width = parameters?.Width ?? 0, Height = parameters?.Height ?? 0 }
            };
        }

        public static VideoEncoderConfiguration VideoEncoderConfiguration(StreamCollection streams, MediaStream stream)
        {
            var parameters = stream.GetVideoParameters(streams.ChannelParamsDictionary);
            return new VideoEncoderConfiguration
            {
                Token = TokenGenerator.GenerateVideoEncoderConfigurationToken(stream),
                Name = Name(stream),
                UseCount = 1,
                Encoding = parameters?.VideoCodecIANA,
                Resolution = Resolution(parameters),
                RateControl = new VideoRateControl { FrameRateLimit = parameters?.Framerate ?? 0 }
            };
        }
    }
}
