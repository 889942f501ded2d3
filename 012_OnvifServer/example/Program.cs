using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using OnvifServer;

namespace OnvifServerExample
{
    /// <summary>
    /// Does what the host server does for the ONVIF server component: gives the manager one
    /// virtual device (server id 1) with two channels, listening on 127.0.0.1 at the port given
    /// on the command line, reports the channels' stream parameters once the device is up,
    /// prints every status change, and stops everything on Enter.
    /// </summary>
    internal static class Program
    {
        private const string UserName = "admin";
        private const string Password = "onvif";

        private static int Main(string[] args)
        {
            if (args.Length != 1 || !int.TryParse(args[0], out var port) || port <= 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: OnvifServerExample.exe PORT");
                return 1;
            }

            var handler = new StatusPrinter();
            var manager = new ServerManager(handler);
            handler.Manager = manager;

            manager.UpdateConfiguration(new Dictionary<int, ServerConfiguration>
            {
                {
                    1, new ServerConfiguration
                    {
                        IsEnabled = true,
                        ProductVersion = "1.0.0.0",
                        ResourceId = 1,
                        DeviceName = "Example ONVIF server",
                        ListeningAddressIPv4 = "127.0.0.1",
                        ListenPort = port,
                        UserName = UserName,
                        Password = Password,
                        Channels = new List<DeviceChannelConfiguration>
                        {
                            new DeviceChannelConfiguration { ChannelId = 1, ChannelName = "Entrance", MainStreamRtspPath = "/live/1/main", MainStreamRtspPort = 554, SubStreamRtspPath = "/live/1/sub", SubStreamRtspPort = 554 },
                            new DeviceChannelConfiguration { ChannelId = 2, ChannelName = "Yard", MainStreamRtspPath = "/live/2/main", MainStreamRtspPort = 554 }
                        },
                        DeviceInformation = new DeviceInformation
                        {
                            Manufacturer = "Garvanex",
                            Model = "Example ONVIF server",
                            FirmwareVersion = "1.0.0.0",
                            SerialNumber = "EXAMPLE-0001",
                            HardwareId = "example"
                        }
                    }
                }
            });

            // The device is made on the manager's worker thread; its first status says it listens.
            if (handler.FirstStatus.Wait(TimeSpan.FromSeconds(10)))
            {
                manager.SetChannelsParameters(1, new Dictionary<int, ChannelParameters>
                {
                    {
                        1, new ChannelParameters
                        {
                            MainVideoParameters = new VideoParameters { Width = 1920, Height = 1080, Framerate = 25, VideoCodecIANA = "H264" },
                            SubstreamVideoParameters = new VideoParameters { Width = 640, Height = 360, Framerate = 10, VideoCodecIANA = "H264" },
                            AudioParameters = new AudioParameters { BitrateKbps = 64, SampleRateHz = 8000, ChannelNumber = 1, AudioCodecIANA = "PCMU" }
                        }
                    },
                    {
                        2, new ChannelParameters
                        {
                            MainVideoParameters = new VideoParameters { Width = 1280, Height = 720, Framerate = 15, VideoCodecIANA = "H265" }
                        }
                    }
                });
            }

            Console.WriteLine($"ONVIF device on http://127.0.0.1:{port}/ (user \"{UserName}\", password \"{Password}\"); press Enter to stop");
            Console.ReadLine();
            manager.Terminate();
            Console.WriteLine("stopped");
            return 0;
        }

        private class StatusPrinter : IOnvifServerManagerEventHandler
        {
            public ServerManager Manager;
            public readonly ManualResetEventSlim FirstStatus = new ManualResetEventSlim();

            /// <summary>
            /// Called on the device's listener thread, which the manager may be waiting for while
            /// it holds its lock (when it stops the device), so the statuses are read on another
            /// thread.
            /// </summary>
            public void OnStatusUpdated()
            {
                Task.Run(() =>
                {
                    foreach (var status in Manager.GetDeviceStatus())
                    {
                        Console.WriteLine($"server {status.Key}: status {status.Value?.ErrorCode} {status.Value?.ErrorDescription}");
                    }
                    FirstStatus.Set();
                });
            }
        }
    }
}
