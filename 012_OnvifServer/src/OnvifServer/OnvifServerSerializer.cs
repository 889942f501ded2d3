/*
 * Converts the server's configuration and status types to and from MessagePack, one static
 * Serialize and Deserialize pair per type. Each non-null object is written as a flat run of
 * values: a version 0 first, then its properties in a fixed order, with no field names. Nested
 * objects and collections are written inline by the matching overload, and each carries its own
 * nil or version or count prefix. Deserialize overloads must read the same types in exactly the
 * same order, or the stream falls out of step. A null object or collection becomes a single nil
 * value and reads back as null.
 */
using MessagePack;
using Ri.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OnvifServer
{
    public class OnvifServerSerializer
    {
        /// <summary>
        /// Writes either a single nil or the sequence version, Width, Height, Framerate,
        /// VideoCodecIANA. For example, 1920 by 1080 at 25 with codec "H264" becomes 0, 1920, 1080,
        /// 25, "H264".
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, VideoParameters obj)
        {
            // A null object takes exactly one value in the stream, so a parent that holds it still
            // lines up with its own Deserialize.
            if (obj is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            // Every non-null object of every type here starts with this 0, and each Deserialize
            // overload reads it back as an int before the first property.
            MsgPackSerializer.Serialize(ref writer, 0); // version
            MsgPackSerializer.Serialize(ref writer, obj.Width);
            MsgPackSerializer.Serialize(ref writer, obj.Height);
            MsgPackSerializer.Serialize(ref writer, obj.Framerate);
            MsgPackSerializer.Serialize(ref writer, obj.VideoCodecIANA);
        }

        /// <summary>
        /// Mirrors Serialize(VideoParameters): nil yields null; otherwise it reads the version,
        /// then the properties in written order into a new object.
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out VideoParameters obj)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                obj = null;
                return;
            }
            // Consumed so that the reader is positioned at Width.
            MsgPackSerializer.Deserialize(ref reader, out int version);
            obj = new VideoParameters();
            MsgPackSerializer.Deserialize(ref reader, out int width);
            obj.Width = width;
            MsgPackSerializer.Deserialize(ref reader, out int height);
            obj.Height = height;
            MsgPackSerializer.Deserialize(ref reader, out int framerate);
            obj.Framerate = framerate;
            MsgPackSerializer.Deserialize(ref reader, out string videoCodecIANA);
            obj.VideoCodecIANA = videoCodecIANA;
        }

        /// <summary>
        /// Audio layout is version, BitrateKbps, SampleRateHz, ChannelNumber, AudioCodecIANA. The
        /// three ints are read back purely by position, so reordering them on only one side would
        /// not fail but would silently swap values.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, AudioParameters obj)
        {
            if (obj is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, 0); // version
            MsgPackSerializer.Serialize(ref writer, obj.BitrateKbps);
            MsgPackSerializer.Serialize(ref writer, obj.SampleRateHz);
            MsgPackSerializer.Serialize(ref writer, obj.ChannelNumber);
            MsgPackSerializer.Serialize(ref writer, obj.AudioCodecIANA);
        }

        /// <summary>
        /// Reads the five values in the order Serialize(AudioParameters) wrote them and assigns
        /// each to the matching property of a new object.
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out AudioParameters obj)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                obj = null;
                return;
            }
            MsgPackSerializer.Deserialize(ref reader, out int version);
            obj = new AudioParameters();
            MsgPackSerializer.Deserialize(ref reader, out int bitrateKbps);
            obj.BitrateKbps = bitrateKbps;
            MsgPackSerializer.Deserialize(ref reader, out int sampleRateHz);
            obj.SampleRateHz = sampleRateHz;
            MsgPackSerializer.Deserialize(ref reader, out int channelNumber);
            obj.ChannelNumber = channelNumber;
            MsgPackSerializer.Deserialize(ref reader, out string audioCodecIANA);
            obj.AudioCodecIANA = audioCodecIANA;
        }

        /// <summary>
        /// Channel layout is version, ChannelId, ChannelName, then path and port for the main
        /// stream, then path and port for the sub stream. Ints and strings alternate, so a
        /// one-sided change of order shows up as a type mismatch on read.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, DeviceChannelConfiguration obj)
        {
            if (obj is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, 0); // version
            MsgPackSerializer.Serialize(ref writer, obj.ChannelId);
            MsgPackSerializer.Serialize(ref writer, obj.ChannelName);
            MsgPackSerializer.Serialize(ref writer, obj.MainStreamRtspPath);
            MsgPackSerializer.Serialize(ref writer, obj.MainStreamRtspPort);
            MsgPackSerializer.Serialize(ref writer, obj.SubStreamRtspPath);
            MsgPackSerializer.Serialize(ref writer, obj.SubStreamRtspPort);
        }

        /// <summary>
        /// Rebuilds a DeviceChannelConfiguration by reading the six values back in written order,
        /// each with the type that Serialize used for it.
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out DeviceChannelConfiguration obj)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                obj = null;
                return;
            }
            MsgPackSerializer.Deserialize(ref reader, out int version);
            obj = new DeviceChannelConfiguration();
            MsgPackSerializer.Deserialize(ref reader, out int channelId);
            obj.ChannelId = channelId;
            MsgPackSerializer.Deserialize(ref reader, out string channelName);
            obj.ChannelName = channelName;
            MsgPackSerializer.Deserialize(ref reader, out string mainStreamRtspPath);
            obj.MainStreamRtspPath = mainStreamRtspPath;
            MsgPackSerializer.Deserialize(ref reader, out int mainStreamRtspPort);
            obj.MainStreamRtspPort = mainStreamRtspPort;
            MsgPackSerializer.Deserialize(ref reader, out string subStreamRtspPath);
            obj.SubStreamRtspPath = subStreamRtspPath;
            MsgPackSerializer.Deserialize(ref reader, out int subStreamRtspPort);
            obj.SubStreamRtspPort = subStreamRtspPort;
        }

        /// <summary>
        /// Device information is version followed by five strings. Because all five are strings, a
        /// mismatch in order between writer and reader would go undetected.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, DeviceInformation obj)
        {
            if (obj is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, 0); // version
            MsgPackSerializer.Serialize(ref writer, obj.Manufacturer);
            MsgPackSerializer.Serialize(ref writer, obj.Model);
            MsgPackSerializer.Serialize(ref writer, obj.FirmwareVersion);
            MsgPackSerializer.Serialize(ref writer, obj.SerialNumber);
            MsgPackSerializer.Serialize(ref writer, obj.HardwareId);
        }

        /// <summary>
        /// Reads the five strings in the order Manufacturer, Model, FirmwareVersion, SerialNumber,
        /// HardwareId.
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out DeviceInformation obj)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                obj = null;
                return;
            }
            MsgPackSerializer.Deserialize(ref reader, out int version);
            obj = new DeviceInformation();
            MsgPackSerializer.Deserialize(ref reader, out string manufacturer);
            obj.Manufacturer = manufacturer;
            MsgPackSerializer.Deserialize(ref reader, out string model);
            obj.Model = model;
            MsgPackSerializer.Deserialize(ref reader, out string firmwareVersion);
            obj.FirmwareVersion = firmwareVersion;
            MsgPackSerializer.Deserialize(ref reader, out string serialNumber);
            obj.SerialNumber = serialNumber;
            MsgPackSerializer.Deserialize(ref reader, out string hardwareId);
            obj.HardwareId = hardwareId;
        }

        /// <summary>
        /// The server layout is version, then eight scalar fields, then the Channels list and the
        /// DeviceInformation object nested inline through their own overloads. For example, with
        /// two channels the list part is 2 followed by two channel encodings, and DeviceInformation
        /// follows right after.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, ServerConfiguration obj)
        {
            if (obj is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, 0); // version
            MsgPackSerializer.Serialize(ref writer, obj.IsEnabled);
            MsgPackSerializer.Serialize(ref writer, obj.ProductVersion);
            MsgPackSerializer.Serialize(ref writer, obj.ResourceId);
            MsgPackSerializer.Serialize(ref writer, obj.DeviceName);
            MsgPackSerializer.Serialize(ref writer, obj.ListeningAddressIPv4);
            MsgPackSerializer.Serialize(ref writer, obj.ListenPort);
            MsgPackSerializer.Serialize(ref writer, obj.UserName);
            MsgPackSerializer.Serialize(ref writer, obj.Password);
            // This resolves to the List<DeviceChannelConfiguration> overload, which writes nil or
            // a count followed by each channel.
            Serialize(ref writer, obj.Channels);
            Serialize(ref writer, obj.DeviceInformation);
        }

        /// <summary>
        /// Mirrors Serialize(ServerConfiguration): scalars first, then the channel list, then
        /// DeviceInformation. Each nested read consumes exactly what its writer produced.
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out ServerConfiguration obj)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                obj = null;
                return;
            }
            MsgPackSerializer.Deserialize(ref reader, out int version);
            obj = new ServerConfiguration();
            MsgPackSerializer.Deserialize(ref reader, out bool isEnabled);
            obj.IsEnabled = isEnabled;
            MsgPackSerializer.Deserialize(ref reader, out string productVersion);
            obj.ProductVersion = productVersion;
            MsgPackSerializer.Deserialize(ref reader, out int resourceId);
            obj.ResourceId = resourceId;
            MsgPackSerializer.Deserialize(ref reader, out string deviceName);
            obj.DeviceName = deviceName;
            MsgPackSerializer.Deserialize(ref reader, out string listeningAddressIPv4);
            obj.ListeningAddressIPv4 = listeningAddressIPv4;
            MsgPackSerializer.Deserialize(ref reader, out int listenPort);
            obj.ListenPort = listenPort;
            MsgPackSerializer.Deserialize(ref reader, out string userName);
            obj.UserName = userName;
            MsgPackSerializer.Deserialize(ref reader, out string password);
            obj.Password = password;
            // A nil list reads back as a null Channels, not an empty list.
            Deserialize(ref reader, out List<DeviceChannelConfiguration> channels);
            obj.Channels = channels;
            Deserialize(ref reader, out DeviceInformation deviceInformation);
            obj.DeviceInformation = deviceInformation;
        }

        /// <summary>
        /// Status layout is version, ErrorCode, ErrorDescription.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, DeviceStatus obj)
        {
            if (obj is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, 0); // version
            MsgPackSerializer.Serialize(ref writer, obj.ErrorCode);
            MsgPackSerializer.Serialize(ref writer, obj.ErrorDescription);
        }

        /// <summary>
        /// Reads ErrorCode and then ErrorDescription after the version, matching
        /// Serialize(DeviceStatus).
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out DeviceStatus obj)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                obj = null;
                return;
            }
            MsgPackSerializer.Deserialize(ref reader, out int version);
            obj = new DeviceStatus();
            MsgPackSerializer.Deserialize(ref reader, out int errorCode);
            obj.ErrorCode = errorCode;
            MsgPackSerializer.Deserialize(ref reader, out string errorDescription);
            obj.ErrorDescription = errorDescription;
        }

        /// <summary>
        /// Writes only the version and the Servers dictionary; the dictionary overload adds its own
        /// nil or count prefix.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, ServerManagerConfiguration obj)
        {
            if (obj is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, 0); // version
            Serialize(ref writer, obj.Servers);
        }

        public static void Deserialize(ref MessagePackReader reader, out ServerManagerConfiguration obj)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                obj = null;
                return;
            }
            MsgPackSerializer.Deserialize(ref reader, out int version);
            obj = new ServerManagerConfiguration();
            // Reads the count-prefixed id-to-configuration pairs; a nil dictionary leaves Servers
            // null.
            Deserialize(ref reader, out Dictionary<int, ServerConfiguration> servers);
            obj.Servers = servers;
        }

        /// <summary>
        /// Writes three nested objects, each of which may be nil on its own. For example, main
        /// present, substream null and audio present gives 0, then 0 with the main stream's fields,
        /// then nil, then 0 with the audio fields.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, ChannelParameters obj)
        {
            if (obj is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, 0); // version
            Serialize(ref writer, obj.MainVideoParameters);
            Serialize(ref writer, obj.SubstreamVideoParameters);
            Serialize(ref writer, obj.AudioParameters);
        }

        public static void Deserialize(ref MessagePackReader reader, out ChannelParameters obj)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                obj = null;
                return;
            }
            MsgPackSerializer.Deserialize(ref reader, out int version);
            obj = new ChannelParameters();
            // Main is read before substream, matching the write order. Both have the same type, so
            // a swap would not be detected.
            Deserialize(ref reader, out VideoParameters mainvideoparameters);
            obj.MainVideoParameters = mainvideoparameters;
            Deserialize(ref reader, out VideoParameters substreamvideoparameters);
            obj.SubstreamVideoParameters = substreamvideoparameters;
            Deserialize(ref reader, out AudioParameters audioparameters);
            obj.AudioParameters = audioparameters;
        }

        /// <summary>
        /// A list is written as its element count followed by each element. There is no version
        /// prefix for collections, and a null element is written as nil by the element overload.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, List<DeviceChannelConfiguration> col)
        {
            if (col is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            // The count lets Deserialize know how many element encodings follow; for example, 3 is
            // followed by three channel encodings.
            MsgPackSerializer.Serialize(ref writer, col.Count);
            foreach (var v in col)
            {
                Serialize(ref writer, v);
            }
        }

        /// <summary>
        /// Reads the count and then that many channel encodings, keeping their order; nil elements
        /// come back as null entries.
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out List<DeviceChannelConfiguration> col)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                col = null;
                return;
            }
            col = new List<DeviceChannelConfiguration>();
            MsgPackSerializer.Deserialize(ref reader, out int count);
            // Sized to the count read. A negative count makes the List constructor throw
            // ArgumentOutOfRangeException.
            col = new List<DeviceChannelConfiguration>(count);
            for (int i = 0; i < count; i++)
            {
                Deserialize(ref reader, out DeviceChannelConfiguration tmp);
                col.Add(tmp);
            }
        }

        /// <summary>
        /// A dictionary is written as its entry count followed by key and value pairs, in the
        /// dictionary's enumeration order.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, Dictionary<int, ServerConfiguration> col)
        {
            if (col is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, col.Count);
            foreach (var kvp in col)
            {
                MsgPackSerializer.Serialize(ref writer, kvp.Key);
                Serialize(ref writer, kvp.Value);
            }
        }

        /// <summary>
        /// Reads the count, then for each entry an int key followed by a ServerConfiguration
        /// encoding.
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out Dictionary<int, ServerConfiguration> col)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                col = null;
                return;
            }
            col = new Dictionary<int, ServerConfiguration>();
            MsgPackSerializer.Deserialize(ref reader, out int count);
            col = new Dictionary<int, ServerConfiguration>(count);
            for (int i = 0; i < count; i++)
            {
                MsgPackSerializer.Deserialize(ref reader, out int key);
                Deserialize(ref reader, out ServerConfiguration value);
                // Dictionary.Add throws ArgumentException on a repeated key, which ends the read.
                // Input written by Serialize from a Dictionary has unique keys.
                col.Add(key, value);
            }
        }

        /// <summary>
        /// Same count-then-pairs layout as the other dictionaries, with each status value written
        /// as nil or version, code, description.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, Dictionary<int, DeviceStatus> col)
        {
            if (col is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, col.Count);
            foreach (var kvp in col)
            {
                MsgPackSerializer.Serialize(ref writer, kvp.Key);
                Serialize(ref writer, kvp.Value);
            }
        }

        /// <summary>
        /// Reads the pairs back; Add throws if the stream repeats a key.
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out Dictionary<int, DeviceStatus> col)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                col = null;
                return;
            }
            col = new Dictionary<int, DeviceStatus>();
            MsgPackSerializer.Deserialize(ref reader, out int count);
            col = new Dictionary<int, DeviceStatus>(count);
            for (int i = 0; i < count; i++)
            {
                MsgPackSerializer.Deserialize(ref reader, out int key);
                Deserialize(ref reader, out DeviceStatus value);
                col.Add(key, value);
            }
        }

        /// <summary>
        /// Same count-then-pairs layout, with each value written through the ChannelParameters
        /// overload.
        /// </summary>
        public static void Serialize(ref MessagePackWriter writer, Dictionary<int, ChannelParameters> col)
        {
            if (col is null)
            {
                MsgPackSerializer.SerializeNil(ref writer);
                return;
            }
            MsgPackSerializer.Serialize(ref writer, col.Count);
            foreach (var kvp in col)
            {
                MsgPackSerializer.Serialize(ref writer, kvp.Key);
                Serialize(ref writer, kvp.Value);
            }
        }

        /// <summary>
        /// Reads the channel id and parameters pairs; a nil value becomes a null entry under its
        /// key.
        /// </summary>
        public static void Deserialize(ref MessagePackReader reader, out Dictionary<int, ChannelParameters> col)
        {
            if (MsgPackSerializer.IsNilRead(ref reader))
            {
                col = null;
                return;
            }
            col = new Dictionary<int, ChannelParameters>();
            MsgPackSerializer.Deserialize(ref reader, out int count);
            col = new Dictionary<int, ChannelParameters>(count);
            for (int i = 0; i < count; i++)
            {
                MsgPackSerializer.Deserialize(ref reader, out int key);
                Deserialize(ref reader, out ChannelParameters value);
                col.Add(key, value);
            }
        }
    }
}
