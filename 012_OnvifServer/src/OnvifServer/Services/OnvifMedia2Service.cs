using System.Collections.Generic;
using System.Linq;
using OnvifServer.Media2;
using OnvifServer.Schema;

namespace OnvifServer
{
    /// <summary>
    /// The media2 service (ver20/media/wsdl): the same profiles as the media service, in the
    /// media2 form.
    /// </summary>
    internal class OnvifMedia2Service
    {
        private StreamCollection _streams = new StreamCollection();

        public void UpdateConfiguration(StreamCollection streamCollection)
        {
            _streams = streamCollection;
        }

        public GetServiceCapabilitiesResponse GetServiceCapabilities()
        {
            return new GetServiceCapabilitiesResponse
            {
                Capabilities = new Capabilities2
                {
                    ProfileCapabilities = new ProfileCapabilities { MaximumNumberOfProfiles = _streams.Streams.Count },
                    StreamingCapabilities = new StreamingCapabilities { RTSPStreaming = true }
                }
            };
        }

        /// <summary>
        /// One profile (Token) or all; the configurations named in Type ("All", "VideoSource",
        /// "VideoEncoder") are filled in.
        /// </summary>
        public GetProfilesResponse GetProfiles(GetProfilesRequest request)
        {
            var tokens = string.IsNullOrEmpty(request?.Token)
                ? _streams.Streams.Keys.ToList()
                : new List<string> { request.Token };
            var types = request?.Type ?? new List<string>();
            bool Wanted(string type) => types.Contains("All") || types.Contains(type);

            var profiles = tokens.Select(token =>
            {
                var stream = MediaConfigurations.GetStream(_streams, token);
                return new MediaProfile
                {
                    Token = token,
                    Fixed = true,
                    Name = MediaConfigurations.Name(stream),
                    Configurations = new ConfigurationSet
                    {
                        VideoSource = Wanted("VideoSource") ? MediaConfigurations.VideoSourceConfiguration(_streams, stream) : null,
                        VideoEncoder = Wanted("VideoEncoder") ? MediaConfigurations.VideoEncoderConfiguration(_streams, stream) : null
                    }
                };
            });
            return new GetProfilesResponse { Profiles = profiles.ToList() };
        }

        /// <summary>
        /// The encoder's one setting as its only option (the host's stream is not re-encoded).
        /// </summary>
        public GetVideoEncoderConfigurationOptionsResponse GetVideoEncoderConfigurationOptions(GetVideoEncoderConfigurationOptionsRequest request)
        {
            var streams = SelectStreams(request?.ConfigurationToken, _streams.TokenMapVideoEncoderConfToProfile, request?.ProfileToken);
            var options = streams.Select(stream =>
            {
                var configuration = MediaConfigurations.VideoEncoderConfiguration(_streams, stream);
                return new VideoEncoder2ConfigurationOptions
                {
                    Encoding = configuration.Encoding,
                    FrameRatesSupported = configuration.RateControl.FrameRateLimit.ToString(),
                    ResolutionsAvailable = new List<VideoResolution> { configuration.Resolution }
                };
            });
            return new GetVideoEncoderConfigurationOptionsResponse { Options = options.ToList() };
        }

        public GetVideoSourceConfigurationsResponse GetVideoSourceConfigurations(GetVideoSourceConfigurationsRequest request)
        {
            var streams = SelectStreams(request?.ConfigurationToken, _streams.TokenMapVideoSourceConfToProfile, request?.ProfileToken);
            return new GetVideoSourceConfigurationsResponse
            {
                Configurations = streams.Select(s => MediaConfigurations.VideoSourceConfiguration(_streams, s)).ToList()
            };
        }

        /// <summary>The URI carries the stream's path; the caller puts in the scheme, host and port.</summary>
        public GetStreamUriResponse GetStreamUri(GetStreamUriRequest request)
        {
            return new GetStreamUriResponse { Uri = MediaConfigurations.GetStream(_streams, request?.ProfileToken).RtspPath };
        }

        /// <summary>
        /// The streams a configuration token or a profile token names, or every stream when
        /// neither is given; an unknown token is the ter:NoConfig or ter:NoProfile fault.
        /// </summary>
        private List<MediaStream> SelectStreams(string configurationToken, Dictionary<string, string> configurationToProfile, string profileToken)
        {
            if (!string.IsNullOrEmpty(configurationToken))
            {
                return new List<MediaStream> { MediaConfigurations.GetConfiguredStream(_streams, configurationToProfile, configurationToken) };
            }
            if (!string.IsNullOrEmpty(profileToken))
            {
                return new List<MediaStream> { MediaConfigurations.GetStream(_streams, profileToken) };
            }
            return _streams.Streams.Values.ToList();
        }
    }
}
