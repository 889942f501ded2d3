/*
 * Builds a camera object with two video sources and one rule, gives it to a Device with a network
 * address, and runs a DeviceEventMonitor over it while Main raises notifications on the camera
 * through Raise. Each processed batch reaches the DeviceEventProcessed handler, which prints one
 * line per channel with the seconds since _clock started. The handler also sets firstEvent, so
 * Main can wait until the monitor produces output. The handler is attached before Start so that no
 * early batch is missed, and Stop runs inside the using block, before the device is disposed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using OnvifDevice;
using VMSManagedDevices.Onvif;
using VMSManagedDevices.Onvif.Clients;

namespace OnvifExample
{
    /// <summary>
    /// Starts the device event monitor on a stand-in camera with two video sources and a line
    /// crossing rule, lets the camera send motion, a digital input, a relay and a rule event, and
    /// prints the channel events the monitor raises.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Starts when the class is first initialized, before Main runs, so the printed times
        /// include setup and the wait for the first notification.
        /// </summary>
        private static readonly Stopwatch _clock = Stopwatch.StartNew();

        private static void Main()
        {
            var camera = new OnvifCamera();
            camera.VideoSources.AddRange(new[] { "VideoSource_1", "VideoSource_2" });
            // The rule's topic, its name Gate and its data item ObjectId match the topic, Rule
            // item and data item of the notification raised later on video source 2.
            camera.AddRule("Analytics_1", "Gate", "LineDetector", "tns1:RuleEngine/LineDetector/Crossed", "ObjectId", "int");

            // The using block disposes the device whenever the block is left; on the normal path
            // that happens after monitor.Stop.
            using (var device = new Device(1, new NetworkConfig("camera.local", 80), camera))
            {
                var monitor = new DeviceEventMonitor(device);
                var firstEvent = new ManualResetEventSlim();
                monitor.DeviceEventProcessed += (sender, e) =>
                {
                    Print(e);
                    // Calling Set on an event that is already set changes nothing, so later
                    // batches only print; the Wait below needs only the first one.
                    firstEvent.Set();
                };
                monitor.Start();

                Console.WriteLine("camera: motion starts");
                // Each Notification call takes the topic, then the source items, then the data
                // items, as name and value pairs.
                camera.Raise(OnvifCamera.Notification("tns1:VideoSource/MotionAlarm", new[] { ("Source", "VideoSource_1") }, new[] { ("State", "true") }));
                // The first notification takes a moment (the message reader is built then); from
                // its event on, "motion started" repeats every 450 ms until motion stops.
                firstEvent.Wait();
                // With a repeat every 450 ms, this second lets about two more motion lines print,
                // near 0.45 s and 0.90 s after the first.
                Thread.Sleep(1000);

                Console.WriteLine("camera: motion stops, input 1 closes, relay 1 switches on");
                // A single Raise call hands over three notifications: motion stopping, input 1
                // closing and relay 1 switching on.
                camera.Raise(
                    OnvifCamera.Notification("tns1:VideoSource/MotionAlarm", new[] { ("Source", "VideoSource_1") }, new[] { ("State", "false") }),
                    OnvifCamera.Notification("tns1:Device/Trigger/DigitalInput", new[] { ("InputToken", "Input_1") }, new[] { ("LogicalState", "true") }),
                    OnvifCamera.Notification("tns1:Device/Trigger/Relay", new[] { ("RelayToken", "Relay_1") }, new[] { ("LogicalState", "active") }));

                Console.WriteLine("camera: object 7 crosses the line on video source 2");
                camera.Raise(OnvifCamera.Notification(
                    "tns1:RuleEngine/LineDetector/Crossed",
                    new[] { ("VideoSourceConfigurationToken", "VideoSource_2"), ("Rule", "Gate") },
                    new[] { ("ObjectId", "7") }));
                // Leaves time for the analytics event to print before Stop.
                Thread.Sleep(1000);

                monitor.Stop();
                Console.WriteLine("monitor stopped");
            }
        }

        private static void Print(DeviceEventMonitor.DeviceEventsArgs e)
        {
            // Ordering by key prints the channels in ascending order, whatever order the
            // collection gives them in.
            foreach (var channel in e.DeviceEvents.OrderBy(x => x.Key))
            {
                var events = channel.Value;
                // A category whose field is null becomes a null entry that the Where drops, so
                // only the categories present are joined with "; ". A channel with only motion
                // prints "motion", and one with nothing set prints nothing after the colon.
                var text = string.Join("; ", new[]
                {
                    events.MotionInfo != null ? "motion" : null,
                    events.DigitalInputStates != null ? "inputs " + string.Join(", ", events.DigitalInputStates.Select(x => x.Key + "=" + x.Value)) : null,
                    events.DigitalOutputStates != null ? "outputs " + string.Join(", ", events.DigitalOutputStates.Select(x => x.Key + "=" + x.Value)) : null,
                    events.VcaEvents != null ? "analytics " + string.Join(", ", events.VcaEvents.Select(x => x.Key)) : null
                }.Where(x => x != null));
                // The format right-aligns the seconds in five characters with two decimals, so 1.5
                // s prints as " 1.50" and 12.3 s as "12.30".
                Console.WriteLine($"{_clock.Elapsed.TotalSeconds,5:0.00} s  channel {channel.Key}: {text}");
            }
        }
    }
}
