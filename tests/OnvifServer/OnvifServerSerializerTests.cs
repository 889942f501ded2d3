/*
 * Checks OnvifServerSerializer by writing objects into a MessagePackWriter over an in-memory
 * buffer and reading them back with a MessagePackReader over the same bytes. Serialize and
 * Deserialize wrap each test's writing and reading. The first collects the flushed bytes through
 * Buffer. The second runs the reads and fails if any byte is left over, so a write and a read that
 * disagree on the field count show up even when the values match. The last test reads the bytes
 * with plain reader calls to pin down the layout itself.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using MessagePack;
using OnvifServer;
using Xunit;

namespace Garvanex.Tests.OnvifServer
{
    /// <summary>
    /// The hand-written MessagePack layout of the host's RPC: what is written reads back the same,
    /// nil stays null, and each object is its version then its fields with no array header.
    /// </summary>
    public class OnvifServerSerializerTests
    {
        /// <summary>
        /// MessagePackWriter and MessagePackReader are ref structs, which cannot be generic type
        /// arguments or be captured by lambdas, so Action and Func cannot carry them. These
        /// delegates take them by ref instead, which also lets the callee advance the caller's
        /// writer or reader.
        /// </summary>
        private delegate void Write(ref MessagePackWriter writer);
        private delegate T Read<T>(ref MessagePackReader reader);

        /// <summary>
        /// Runs write on a fresh writer over a new Buffer and returns every byte it produced, so
        /// each call starts from an empty output.
        /// </summary>
        private static byte[] Serialize(Write write)
        {
            var buffer = new Buffer();
            var writer = new MessagePackWriter(buffer);
            write(ref writer);
            // The writer keeps bytes in its own span until Flush advances the buffer writer.
            // Without it, ToArray would miss the tail of the output, or all of it for short
            // values.
            writer.Flush();
            return buffer.ToArray();
        }

        /// <summary>
        /// Reads one value, or several in sequence, from bytes through read and returns what read
        /// returns.
        /// </summary>
        private static T Deserialize<T>(byte[] bytes, Read<T> read)
        {
            var reader = new MessagePackReader(bytes);
            var value = read(ref reader);
            // Failing on leftover bytes catches a reader that consumes fewer fields than the
            // writer wrote, which comparing the values alone would not see.
            Assert.True(reader.End, "bytes left unread");
            return value;
        }

        [Fact]
        public void ServerManagerConfigurationRoundTrips()
        {
            // Server 5 fills every field, including a channel list with a null entry and a
            // password with a non-ASCII character, so strings must survive as UTF-8. Server 6 sets
            // only ProductVersion, so its unset reference fields must come back as null rather
            // than as empty objects.
            var configuration = new ServerManagerConfiguration
            {
                Servers = new Dictionary<int, ServerConfiguration>
                {
                    {
                        5, new ServerConfiguration
                        {
                            IsEnabled = true, ProductVersion = "2.3.4.5", ResourceId = 5, DeviceName = "Gate", ListeningAddressIPv4 = "127.0.0.1",
                            ListenPort = 8080, UserName = "admin", Password = "pä55",
                            Channels = new List<DeviceChannelConfiguration>
                            {
                                new DeviceChannelConfiguration { ChannelId = 1, ChannelName = "Door", MainStreamRtspPath = "/m", MainStreamRtspPort = 554, SubStreamRtspPath = "/s", SubStreamRtspPort = 555 },
                                null
                            },
                            DeviceInformation = new DeviceInformation { Manufacturer = "Maker", Model = "M", FirmwareVersion = "1", SerialNumber = "S", HardwareId = "H" }
                        }
                    },
                    { 6, new ServerConfiguration { ProductVersion = "1.0.0.0" } }
                }
            };

            var bytes = Serialize((ref MessagePackWriter w) => OnvifServerSerializer.Serialize(ref w, configuration));
            var read = Deserialize(bytes, (ref MessagePackReader r) =>
            {
                // The out parameter receives the read object, and the lambda returns it so that
                // Deserialize can also check that no bytes remain.
                OnvifServerSerializer.Deserialize(ref r, out ServerManagerConfiguration value);
                return value;
            });

            // Servers come back as a dictionary keyed by the same ints, so looking up 5 and 6 also
            // checks that the keys survived.
            var first = read.Servers[5];
            Assert.True(first.IsEnabled);
            Assert.Equal(("2.3.4.5", 5, "Gate", "127.0.0.1", 8080, "admin", "pä55"),
                (first.ProductVersion, first.ResourceId, first.DeviceName, first.ListeningAddressIPv4, first.ListenPort, first.UserName, first.Password));
            var channel = first.Channels[0];
            Assert.Equal((1, "Door", "/m", 554, "/s", 555),
                (channel.ChannelId, channel.ChannelName, channel.MainStreamRtspPath, channel.MainStreamRtspPort, channel.SubStreamRtspPath, channel.SubStreamRtspPort));
            // The null element keeps its slot, so the list keeps both its length and its order.
            Assert.Null(first.Channels[1]);
            Assert.Equal(("Maker", "M", "1", "S", "H"),
                (first.DeviceInformation.Manufacturer, first.DeviceInformation.Model, first.DeviceInformation.FirmwareVersion, first.DeviceInformation.SerialNumber, first.DeviceInformation.HardwareId));
            var second = read.Servers[6];
            Assert.Null(second.Channels);
            Assert.Null(second.DeviceInformation);
            Assert.Null(second.UserName);
        }

        [Fact]
        public void ChannelParametersAndStatusesRoundTripWithTheirNilParts()
        {
            // Key 2 maps to null, so a nil dictionary value is written and read. Key 1 leaves
            // SubstreamVideoParameters unset, to check a nil member inside an object.
            var parameters = new Dictionary<int, ChannelParameters>
            {
                {
                    1, new ChannelParameters
                    {
                        MainVideoParameters = new VideoParameters { Width = 1920, Height = 1080, Framerate = 25, VideoCodecIANA = "H264" },
                        AudioParameters = new AudioParameters { BitrateKbps = 64, SampleRateHz = 8000, ChannelNumber = 1, AudioCodecIANA = "PCMU" }
                    }
                },
                { 2, null }
            };
            var statuses = new Dictionary<int, DeviceStatus> { { 1, new DeviceStatus { ErrorCode = 32, ErrorDescription = "in use" } }, { 2, null } };

            // Both dictionaries go into one buffer back to back. The reader must take them in the
            // same order, parameters first, because each read simply continues where the last one
            // stopped.
            var bytes = Serialize((ref MessagePackWriter w) =>
            {
                OnvifServerSerializer.Serialize(ref w, parameters);
                OnvifServerSerializer.Serialize(ref w, statuses);
            });
            // Deserialize checks End only after both reads, so the pair together must use up every
            // byte.
            var (readParameters, readStatuses) = Deserialize(bytes, (ref MessagePackReader r) =>
            {
                OnvifServerSerializer.Deserialize(ref r, out Dictionary<int, ChannelParameters> p);
                OnvifServerSerializer.Deserialize(ref r, out Dictionary<int, DeviceStatus> s);
                return (p, s);
            });

            var video = readParameters[1].MainVideoParameters;
            Assert.Equal((1920, 1080, 25, "H264"), (video.Width, video.Height, video.Framerate, video.VideoCodecIANA));
            Assert.Null(readParameters[1].SubstreamVideoParameters);
            var audio = readParameters[1].AudioParameters;
            Assert.Equal((64, 8000, 1, "PCMU"), (audio.BitrateKbps, audio.SampleRateHz, audio.ChannelNumber, audio.AudioCodecIANA));
            // A null value reads back as null, not as an object with default fields.
            Assert.Null(readParameters[2]);
            Assert.Equal((32, "in use"), (readStatuses[1].ErrorCode, readStatuses[1].ErrorDescription));
            Assert.Null(readStatuses[2]);
        }

        /// <summary>The layout the host's side reads: version 0, then the fields, each a plain value.</summary>
        [Fact]
        public void AnObjectIsItsVersionThenItsFields()
        {
            // VideoParameters is used because its fields are all plain ints and a string, so each
            // can be read with a single reader call.
            var bytes = Serialize((ref MessagePackWriter w) =>
                OnvifServerSerializer.Serialize(ref w, new VideoParameters { Width = 640, Height = 360, Framerate = 10, VideoCodecIANA = "JPEG" }));

            // A bare reader is used here, instead of OnvifServerSerializer.Deserialize, so the
            // test sees the wire order itself.
            var reader = new MessagePackReader(bytes);
            // The first value is the version, 0, read as an int. If the object were wrapped in an
            // array header, this read would meet that header instead of an integer and fail.
            Assert.Equal(0, reader.ReadInt32());
            Assert.Equal(640, reader.ReadInt32());
            Assert.Equal(360, reader.ReadInt32());
            Assert.Equal(10, reader.ReadInt32());
            Assert.Equal("JPEG", reader.ReadString());
            // Reaching End right after the string shows that the object is exactly the version
            // plus four fields.
            Assert.True(reader.End);
        }

        /// <summary>Collects what the writer writes.</summary>
        private class Buffer : IBufferWriter<byte>
        {
            /// <summary>
            /// Holds the bytes committed through Advance; ToArray copies them out.
            /// </summary>
            private readonly MemoryStream _written = new MemoryStream();
            /// <summary>
            /// The block last handed out by GetMemory or GetSpan. Advance copies from its start, so
            /// the writer must write into the latest block it asked for before asking again.
            /// </summary>
            private byte[] _current = new byte[0];

            public void Advance(int count)
            {
                // Only the first count bytes of the latest block are kept. Each request allocates
                // a new block, so bytes already advanced are never overwritten.
                _written.Write(_current, 0, count);
            }

            public Memory<byte> GetMemory(int sizeHint = 0)
            {
                // The block is always at least 256 bytes and never smaller than sizeHint: a hint
                // of 0 gives 256 bytes, a hint of 1000 gives 1000.
                _current = new byte[Math.Max(sizeHint, 256)];
                return _current;
            }

            public Span<byte> GetSpan(int sizeHint = 0)
            {
                // GetSpan shares GetMemory's block, so Advance copies from the same array
                // whichever of the two the writer used.
                return GetMemory(sizeHint).Span;
            }

            public byte[] ToArray()
            {
                return _written.ToArray();
            }
        }
    }
}
