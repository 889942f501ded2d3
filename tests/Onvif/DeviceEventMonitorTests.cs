/*
 * Feeds ONVIF notifications into an OnvifCamera and checks the batches a DeviceEventMonitor raises
 * from them. The constructor builds the camera, wraps it in a Device, subscribes to
 * DeviceEventProcessed and starts the monitor. Each batch is queued in _raised on the monitor's
 * own thread and taken by Next on the test thread. A batch is keyed by channel: 0 and 1 are the
 * two video sources and -1 is the device as a whole. Dispose stops the monitor before it disposes
 * the device.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using OnvifDevice;
using VMSManagedDevices.Onvif;
using VMSManagedDevices.Onvif.Clients;
using VMSManagedDevices.Serialization;
using Wcf.MessageContracts.Onvif;
using Xunit;

namespace Garvanex.Tests.Onvif
{
    /// <summary>
    /// The device event monitor on the stand-in camera: notifications go in at the camera's pull
    /// point, per-channel events come out of DeviceEventProcessed.
    /// </summary>
    public class DeviceEventMonitorTests : IDisposable
    {
        /// <summary>Long enough for the first notification, which builds the message reader.</summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        private readonly OnvifCamera _camera = new OnvifCamera();
        private readonly Device _device;
        private readonly DeviceEventMonitor _monitor;
        /// <summary>
        /// Hands batches from the raising thread to the test thread; Next blocks on it with a
        /// timeout.
        /// </summary>
        private readonly BlockingCollection<DeviceEventMonitor.DeviceEventsArgs> _raised = new BlockingCollection<DeviceEventMonitor.DeviceEventsArgs>();
        /// <summary>
        /// Set by the handler before it queues a batch, so it is filled once Next has returned one.
        /// </summary>
        private Thread _raisingThread;

        public DeviceEventMonitorTests()
        {
            // Two video sources (channels 0 and 1), one line crossing rule, "Gate", and a plain event
            // in the event properties (which makes it an analytics event).
            _camera.VideoSources.AddRange(new[] { "VideoSource_1", "VideoSource_2" });
            _camera.AddRule("Analytics_1", "Gate", "LineDetector", "tns1:RuleEngine/LineDetector/Crossed", "ObjectId", "int");
            _camera.EventProperties["tns1:VideoSource/GlobalSceneChange/ImagingService"] = new MessageDescription { IsProperty = false };

            _device = new Device(1, new NetworkConfig("camera.test", 80), _camera);
            _monitor = new DeviceEventMonitor(_device);
            _monitor.DeviceEventProcessed += (sender, e) =>
            {
                _raisingThread = Thread.CurrentThread;
                _raised.Add(e);
            };
            // Started only after the handler is attached, so no batch can be raised unseen.
            _monitor.Start();
        }

        public void Dispose()
        {
            // Bounded, so a Stop that hangs fails its test instead of stopping the run.
            Task.Run(() => _monitor.Stop()).Wait(Wait);
            // The device is disposed only after Stop has had its bounded chance to end the
            // monitor.
            _device.Dispose();
        }

        /// <summary>
        /// Names its video source by token and carries a true or false State; the tests expect
        /// motion on channel -1.
        /// </summary>
        private static NotificationMessageHolderType Motion(bool state) =>
            OnvifCamera.Notification("tns1:VideoSource/MotionAlarm", new[] { ("Source", "VideoSource_1") }, new[] { ("State", state ? "true" : "false") });

        private static NotificationMessageHolderType Input(string topic, string token, string state) =>
            OnvifCamera.Notification(topic, new[] { ("InputToken", token) }, new[] { ("LogicalState", state) });

        private static NotificationMessageHolderType Relay(string token, string state) =>
            OnvifCamera.Notification("tns1:Device/Trigger/Relay", new[] { ("RelayToken", token) }, new[] { ("LogicalState", state) });

        /// <summary>
        /// A null video source leaves the token out, and the tests expect such an event to go to
        /// channel -1.
        /// </summary>
        private static NotificationMessageHolderType LineCrossed(string videoSource)
        {
            var source = new List<(string, string)> { ("Rule", "Gate") };
            if (videoSource != null) source.Add(("VideoSourceConfigurationToken", videoSource));
            return OnvifCamera.Notification("tns1:RuleEngine/LineDetector/Crossed", source.ToArray(), new[] { ("ObjectId", "7") });
        }

        /// <summary>The events of the next batch the monitor raises.</summary>
        private Dictionary<int, DeviceEvents> Next()
        {
            // Fails the test when no batch comes within Wait.
            Assert.True(_raised.TryTake(out var raised, Wait), "no device events raised");
            return raised.DeviceEvents;
        }

        [Fact]
        public void NotificationsBecomeChannelEvents()
        {
            _camera.Raise(
                Motion(true),
                Input("tns1:Device/Trigger/DigitalInput", "Input_1", "true"),
                Relay("Relay_1", "active"),
                LineCrossed("VideoSource_2"),
                OnvifCamera.Notification("tns1:VideoSource/GlobalSceneChange/ImagingService", new[] { ("VideoSourceConfigurationToken", "VideoSource_1") }, new[] { ("State", "true") }));

            var events = Next();

            // All five notifications come in one batch: motion, input and relay go to -1, the
            // scene change from VideoSource_1 to channel 0, and the crossing from VideoSource_2 to
            // channel 1.
            Assert.Equal(new[] { -1, 0, 1 }, events.Keys.OrderBy(x => x));
            Assert.NotNull(events[-1].MotionInfo);
            Assert.Equal(new Dictionary<string, bool> { { "Input_1", true } }, events[-1].DigitalInputStates);
            Assert.Equal(new Dictionary<string, bool> { { "Relay_1", true } }, events[-1].DigitalOutputStates);
            // A plain event's VCA key is its topic without the prefix; a rule's key is the rule
            // name and the data item, here Gate/ObjectId.
            Assert.Equal(new[] { "VideoSource/GlobalSceneChange/ImagingService" }, events[0].VcaEvents.Select(x => x.Key));
            Assert.Equal(new[] { "Gate/ObjectId" }, events[1].VcaEvents.Select(x => x.Key));
        }

        [Fact]
        public void TopicsMapToCategoriesWhateverTheirPrefix()
        {
            _camera.Raise(
                Input("tns1:Device/Trigger/DigitalInput", "Input_1", "true"),
                Input("tt:Device/Trigger/DigitalInput", "Input_2", "1"),
                Input("tns1:Device/VirtualInput", "Virtual_1", "true"),
                Input("tns1:Device/Trigger/DigitalInputs", "Unknown_1", "true"),
                Input("tns1:Device/trigger/DigitalInput", "Unknown_2", "true"));

            var events = Next();

            // Unknown topics (another path, another case) give nothing; the rest all reach the
            // device-wide channel -1, since they name no video source.
            Assert.Equal(new[] { -1 }, events.Keys);
            // The state "1" of Input_2 reads as true, and a virtual input counts as a digital
            // input.
            Assert.Equal(new Dictionary<string, bool> { { "Input_1", true }, { "Input_2", true }, { "Virtual_1", true } }, events[-1].DigitalInputStates);
            // With no relay notification, the output map is null rather than empty.
            Assert.Null(events[-1].DigitalOutputStates);
        }

        [Fact]
        public void VideoSourceTokensSelectChannelsAndUnknownOnesGoToTheDevice()
        {
            _camera.Raise(LineCrossed("VideoSource_1"), LineCrossed("VideoSource_2"), LineCrossed("VideoSource_9"), LineCrossed(null));

            var events = Next();

            Assert.Equal(new[] { -1, 0, 1 }, events.Keys.OrderBy(x => x));
            Assert.Single(events[0].VcaEvents);
            Assert.Single(events[1].VcaEvents);
            // VideoSource_9 matches no source and the last crossing carries none, so both land on
            // -1.
            Assert.Equal(2, events[-1].VcaEvents.Count);
        }

        [Fact]
        public void RelayStatesReadAsWordsOrNumbers()
        {
            _camera.Raise(Relay("R1", "active"), Relay("R2", "INACTIVE"), Relay("R3", "2"), Relay("R4", "0"), Relay("R5", "on"));

            var events = Next();

            // "on" is neither a word nor a number the relay knows: it gives no state.
            Assert.Equal(new Dictionary<string, bool> { { "R1", true }, { "R2", false }, { "R3", true }, { "R4", false } }, events[-1].DigitalOutputStates);
        }

        [Fact]
        public void MotionRepeatsUntilItStops()
        {
            _camera.Raise(Motion(true));
            Assert.NotNull(Next()[-1].MotionInfo);
            Assert.NotNull(Next()[-1].MotionInfo); // the repeat, 450 ms on

            // The stop raises nothing itself; the input after it shows it was handled.
            _camera.Raise(Motion(false), Input("tns1:Device/Trigger/DigitalInput", "Input_1", "true"));
            // Repeats of the motion may come before the input's batch, so batches are taken until
            // one has input states; Next fails the test if none comes in time.
            while (Next()[-1].DigitalInputStates == null)
            {
            }

            // Waits briefly and then drains whatever is queued, so that only batches raised from
            // now on count.
            Thread.Sleep(100);
            while (_raised.TryTake(out _))
            {
            }

            // No batch within a second after the drain means the motion no longer repeats.
            Assert.False(_raised.TryTake(out _, TimeSpan.FromSeconds(1)), "motion repeated after it stopped");
        }

        [Fact]
        public void StopEndsTheThread()
        {
            _camera.Raise(Input("tns1:Device/Trigger/DigitalInput", "Input_1", "true"));
            // Taking a batch makes sure the raising thread has been recorded.
            Next();
            var thread = _raisingThread;

            Assert.True(Task.Run(() => _monitor.Stop()).Wait(Wait), "Stop did not return");
            // Stop returns only once the raising thread has ended.
            Assert.False(thread.IsAlive);
        }
    }
}
