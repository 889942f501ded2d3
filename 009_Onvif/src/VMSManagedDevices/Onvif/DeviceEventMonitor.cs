/*
 * Watches one ONVIF device's event stream on a dedicated thread and turns its notification
 * messages into per-channel digital input, digital output, motion and analytics state for
 * subscribers. Start links a cancellation source to the device's token and runs a loop that reads
 * capabilities, the analytics configuration and the video source list, then runs the device
 * client's event monitor until its Start call returns. Each notification batch is sorted by topic
 * category into small DeviceEvent objects, which ProcessDeviceEvents groups by channel index and
 * raises through DeviceEventProcessed. A nested DeviceEventRepeater re-emits motion-started events
 * on a timer while motion stays active, feeding the same grouping path. Stop cancels the token and
 * joins the thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VMSManagedDevices.Logging;
using VMSManagedDevices.Onvif.Clients;
using VMSManagedDevices.Serialization;
using Wcf.MessageContracts.Onvif;

namespace VMSManagedDevices.Onvif
{
    /// <summary>
    /// Owns at most one monitor thread at a time; Start and Stop are serialized by _monitorLock,
    /// and all parsing and event raising happen on the monitor thread or on the repeater's timer
    /// thread, never on the caller of Start.
    /// </summary>
    internal class DeviceEventMonitor
    {
        /// <summary>
        /// Guards _thread, _cts and _device so that concurrent Start and Stop calls cannot both
        /// create or both tear down the thread.
        /// </summary>
        private readonly object _monitorLock = new object();
        /// <summary>
        /// Set to null by Stop, so a stopped instance cannot be started again: Start's read of
        /// _device.CancellationToken then throws, is caught and logged, and Start returns without a
        /// thread.
        /// </summary>
        private Device _device;
        /// <summary>
        /// Linked to the device's token, so cancelling either the device or this source ends the
        /// loop; created in Start and disposed in Stop only after the thread has been joined.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// Non-null exactly while a monitor thread has been started and not yet joined; Start and
        /// Stop use it as the running flag.
        /// </summary>
        private Thread _thread;

        public DeviceEventMonitor(Device device)
        {
            _device = device;
        }

        /// <summary>
        /// Raised once per parsed notification batch, and once per repeater tick, with a dictionary
        /// keyed by channel index; it can fire from the monitor thread and from a thread-pool timer
        /// thread, so handlers may run concurrently.
        /// </summary>
        public event EventHandler<DeviceEventsArgs> DeviceEventProcessed;

        /// <summary>
        /// Raised with the raw notification arguments before any parsing, so subscribers see every
        /// batch even when nothing in it maps to a device event.
        /// </summary>
        public event EventHandler<NotificationMessageEventArgs> MessageReceived;

        /// <summary>
        /// A second call while running is a no-op; the check and the thread creation sit under one
        /// lock so two callers cannot start two threads.
        /// </summary>
        public void Start()
        {
            Logger.Default.LogDebug();

            lock (_monitorLock)
            {
                if (_thread != null) return; // уже запущен

                try
                {
                    // Linking to the device's token lets device-wide cancellation also stop this
                    // monitor without going through Stop; if creating the source throws, nothing
                    // is started and the failure is only logged.
                    _cts = CancellationTokenSource.CreateLinkedTokenSource(_device.CancellationToken);
                }
                catch (Exception e)
                {
                    Logger.Default.LogInformation(e);
                    return;
                }

                // The lambda reads _device and _cts when the thread begins running, not when it is
                // created; Stop clears those fields only after Join, so they are still set at that
                // point.
                var thread = new Thread(() => EventMonitorLoop(_device, _cts.Token));
                thread.Start();
                _thread = thread;
            }
        }

        /// <summary>
        /// Must not be called from a DeviceEventProcessed or MessageReceived handler: those run on
        /// the monitor thread, and Join would then wait for the thread it is running on.
        /// </summary>
        public void Stop()
        {
            Logger.Default.LogDebug();

            lock (_monitorLock)
            {
                if (_thread == null) return; // не запущен

                // Cancelling first makes the event monitor's Start return so that Join can finish;
                // the lock is held for the whole wait, so a concurrent Start blocks until the
                // thread has exited.
                _cts.Cancel();
                // The using disposes the cancellation source only after Join returns, so the
                // running thread never observes a disposed token.
                using (_cts)
                    _thread.Join();

                _thread = null;
                _cts = null;
                _device = null;
            }
        }

        protected virtual void OnDeviceEventProcessed(DeviceEventsArgs e)
        {
            DeviceEventProcessed?.Invoke(this, e);
        }

        protected virtual void OnMessageReceived(NotificationMessageEventArgs e)
        {
            MessageReceived?.Invoke(this, e);
        }

        /// <summary>
        /// Runs on the monitor thread for its whole life: it gathers the device data that parsing
        /// needs, wires up handlers, then stays inside eventMonitor.Start; every exception ends the
        /// loop and is only logged, and cancellation is logged at debug level.
        /// </summary>
        private void EventMonitorLoop(Device device, CancellationToken cancellationToken)
        {
            if (device == null) throw new ArgumentNullException(nameof(device));

            // Every log line written from this thread, including those from the parse methods,
            // carries the device id and host through this scope.
            using (Logger.Default.BeginScope(new Dictionary<string, object> { { nameof(Device.DeviceId), device.DeviceId }, { "Host", device.NetworkConfig.GetHostLogString() } }))
            {
                try
                {
                    // check event monitor supported
                    var context = device.GetContext(cancellationToken);
                    // Missing pull point support is only logged; the loop still asks the client
                    // for an event monitor and proceeds if one is returned.
                    var capabilities = device.Client.GetDeviceCapabilities(context);

                    if (capabilities.Events?.WSPullPointSupport != true)
                    {
                        Logger.Default.LogInformation("Device does not support pull point subscription.");
                    }

                    // A null configuration is kept and passed along: ParseMessage then skips both
                    // the analytics-rule path and the event-property path, while motion, digital
                    // input and digital output parsing still run.
                    var analyticConfiguration = device.Client.GetAnalyticsConfiguration(context);
                    if (analyticConfiguration == null) Logger.Default.LogInformation("Analytics configuration is not found. VCA events will not be processed.");

                    // check source configurations
                    var index = 0;
                    // Maps each video source token to its position in the returned list, e.g.
                    // tokens "A","B","C" give A=0, B=1, C=2; a duplicate or null token makes
                    // ToDictionary throw, which the outer catch logs and which ends the loop.
                    var channels = device.Client.GetVideoSourceConfigurations(context).Select(x => x.SourceToken).ToDictionary(x => x, x => index++);

                    // A fresh context is requested here, separate from the one used for the
                    // capability queries above.
                    var eventMonitor = device.Client.GetEventMonitor(device.GetContext(cancellationToken));
                    if (eventMonitor == null)
                    {
                        Logger.Default.LogInformation("Unable to create event monitor");
                        return;
                    }

                    // The repeater lives exactly as long as the event monitor runs; disposing it
                    // stops its timer so no repeated motion is raised after the loop ends.
                    using (var deviceEventRepeater = new DeviceEventRepeater())
                    {
                        // Repeated motion events go straight to grouping, bypassing
                        // MessageReceived, because there is no raw notification for them.
                        void OnDeviceEventRepeated(object sender, DeviceEventRepeater.DeviceEventArgs args)
                        {
                            ProcessDeviceEvents(args.DeviceEvents, channels);
                        }

                        // Captures analyticConfiguration, channels and the repeater from this
                        // invocation so each batch is parsed against the data gathered at loop
                        // start.
                        void Client_MessageReceived(object sender, NotificationMessageEventArgs args)
                        {
                            OnNotificationMessageReceived(args, analyticConfiguration, channels, deviceEventRepeater);
                        }

                        // When the event stream stops, all active motion is forgotten so the
                        // repeater stops re-announcing motion that can no longer be ended by a
                        // message.
                        void Client_Stopped(object sender, EventArgs args)
                        {
                            deviceEventRepeater.Reset();
                        }

                        // The repeater handler is attached before the monitor starts so that
                        // motion recorded by the first messages can already be repeated.
                        deviceEventRepeater.DeviceEventRepeat += OnDeviceEventRepeated;
                        try
                        {
                            eventMonitor.MessageReceived += Client_MessageReceived;
                            eventMonitor.Stopped += Client_Stopped;
                            // Handlers are removed as soon as this call returns, so events are
                            // delivered only while Start is running; the finally also covers Start
                            // throwing.
                            eventMonitor.Start(cancellationToken);
                        }
                        finally
                        {
                            eventMonitor.Stopped -= Client_Stopped;
                            eventMonitor.MessageReceived -= Client_MessageReceived;
                            deviceEventRepeater.DeviceEventRepeat -= OnDeviceEventRepeated;
                        }
                    }
                }
                catch (OperationCanceledException e)
                {
                    Logger.Default.LogDebug(e);
                }
                catch (Exception e)
                {
                    Logger.Default.LogWarning(e);
                }
            }
        }

        /// <summary>
        /// Classifies a topic by its first path segment and, for source and device topics, by the
        /// rest of the path joined back with '/'. For example "Device/Trigger/Relay" gives category
        /// Device, sub-topic "Trigger/Relay", and so DigitalOutput; any "RuleEngine/..." topic is
        /// Vca whatever follows. All matches are exact and case-sensitive.
        /// </summary>
        private static EventCategory GetEventCategory(string topic)
        {
            topic = XmlUtils.RemoveNsPrefix(topic);
            var topicParts = topic.Split('/');
            var topicCategory = GetTopicCategory(topic);

            switch (topicCategory)
            {
                case TopicCategory.Unknown:
                    return EventCategory.Unknown;

                case TopicCategory.VideoAnalytics:
                case TopicCategory.AudioAnalytics:
                    return EventCategory.Vca;

                // Only motion and a few detector sub-topics are recognised here; any other
                // VideoSource sub-topic falls through to Unknown.
                case TopicCategory.VideoSource:
                {
                    var subTopic = string.Join("/", topicParts.Skip(1));
                    switch (subTopic)
                    {
                        case "MotionDetection":
                        case "MotionAlarm": return EventCategory.Motion;
                        case "FaceDetection":
                        case "TamperingDetection": return EventCategory.Vca;
                        default: break;
                    }

                    break;
                }

                // "Device/VirtualInput" is treated like a hardware digital input; unmatched Device
                // sub-topics fall through to Unknown.
                case TopicCategory.Device:
                {
                    var subTopic = string.Join("/", topicParts.Skip(1));
                    switch (subTopic)
                    {
                        case "Trigger/DigitalInput": return EventCategory.DigitalInput;
                        case "Trigger/Relay": return EventCategory.DigitalOutput;
                        case "VirtualInput": return EventCategory.DigitalInput;
                        default: break;
                    }

                    break;
                }

                case TopicCategory.AudioSource:
                {
                    var subTopic = string.Join("/", topicParts.Skip(1));
                    switch (subTopic)
                    {
                        case "AudioDetection": return EventCategory.Vca;
                        default: break;
                    }

                    break;
                }
            }

            // Reached by the source and device categories whose sub-topic matched nothing above.
            return EventCategory.Unknown;
        }

        /// <summary>
        /// Maps the first path segment to a category; "RuleEngine" is grouped with video analytics
        /// and "VirtualInput" with device topics.
        /// </summary>
        private static TopicCategory GetTopicCategory(string topic)
        {
            topic = XmlUtils.RemoveNsPrefix(topic);
            var topicParts = topic.Split('/');
            if (topicParts.Length < 1) return TopicCategory.Unknown;

            switch (topicParts[0])
            {
                case "VideoSource": return TopicCategory.VideoSource;
                case "VideoAnalytics":
                case "RuleEngine": return TopicCategory.VideoAnalytics;

                case "Device":
                case "VirtualInput": return TopicCategory.Device;

                case "AudioSource": return TopicCategory.AudioSource;
                case "AudioAnalytics": return TopicCategory.AudioAnalytics;
                default: return TopicCategory.Unknown;
            }
        }

        /// <summary>
        /// Runs on whatever thread the event monitor raises MessageReceived on. It collects the
        /// events from every message in the batch and groups them in one ProcessDeviceEvents call,
        /// so a batch produces at most one DeviceEventProcessed.
        /// </summary>
        private void OnNotificationMessageReceived(NotificationMessageEventArgs ea, AnalyticsConfiguration analyticConfiguration, Dictionary<string, int> channels, DeviceEventRepeater deviceEventRepeater)
        {
            // Raised before parsing so that subscribers get the raw batch even if parsing every
            // message fails.
            OnMessageReceived(ea);

            var events = new List<DeviceEvent>();

            foreach (var messageHolder in ea.NotificationMessages)
            {
                try
                {
                    if (messageHolder == null) continue;

                    Logger.Default.LogInformation(() => "Message received \r\n" + XmlUtils.FormatXml(messageHolder.Message?.OuterXml));

                    // ParseMessage is lazy, so its argument checks and all parsing run inside this
                    // ToList and so inside the try; an exception part-way discards every event
                    // from that message, because the list is never assigned.
                    var processed = ParseMessage(messageHolder, analyticConfiguration, deviceEventRepeater)?.ToList();
                    if (processed == null || processed.Count == 0)
                    {
                        Logger.Default.LogInformation("Message not parsed.");
                        continue;
                    }

                    foreach (var parsedMessage in processed)
                    {
                        if (parsedMessage == null) continue;
                        Logger.Default.LogInformation("Message parsed as '{0}'", parsedMessage.GetText());
                        events.Add(parsedMessage);
                    }
                }
                catch (Exception e)
                {
                    Logger.Default.LogWarning(e);
                }
            }

            // Called even when events is empty; ProcessDeviceEvents returns early then and raises
            // nothing.
            ProcessDeviceEvents(events, channels);
        }

        /// <summary>
        /// Needs both an InputToken source item and a LogicalState data item, with names compared
        /// case-insensitively; a missing item or a null token yields no event.
        /// </summary>
        private DeviceEvent ParseDigitalInputMessage(Wcf.MessageContracts.Onvif.Message message)
        {
            var input = message.Source?.SimpleItem?.FirstOrDefault(x => string.Equals(x.Name, "InputToken", StringComparison.OrdinalIgnoreCase));
            var logicalState = message.Data?.SimpleItem?.FirstOrDefault(x => string.Equals(x.Name, "LogicalState", StringComparison.OrdinalIgnoreCase));
            if (input == null)
            {
                Logger.Default.LogDebug("InputToken source not found");
                return null;
            }

            if (input.Value == null)
            {
                Logger.Default.LogDebug("ReferenceToken is null");
                return null;
            }

            if (logicalState == null)
            {
                Logger.Default.LogDebug("LogicalState data not found");
                return null;
            }

            // An unparsable state counts as inactive: ParseAsBool giving null compares unequal to
            // true, so the event carries false rather than being dropped.
            var logicalStateValue = XmlUtils.ParseAsBool(logicalState.Value) == true;
            Logger.Default.LogInformation("Set InputToken={0}, Value={1}", input.Value, logicalStateValue);
            return new DigitalInputEvent(input.Value, logicalStateValue);
        }

        /// <summary>
        /// Needs a RelayToken source item and a LogicalState data item; without either nothing is
        /// returned, and an unrecognised state value is logged and dropped instead of being
        /// defaulted.
        /// </summary>
        private DeviceEvent ParseDigitalOutputMessage(Wcf.MessageContracts.Onvif.Message message)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));

            if (message.Source?.SimpleItem == null)
            {
                Logger.Default.LogDebug("No sorces");
                return null;
            }

            if (message.Data?.SimpleItem == null)
            {
                Logger.Default.LogDebug("No data");
                return null;
            }

            var relayToken = message.Source.SimpleItem.FirstOrDefault(x =>
                string.Equals(x.Name, "RelayToken", StringComparison.OrdinalIgnoreCase));
            if (relayToken != null)
            {
                var relayLogicalState = message.Data.SimpleItem.FirstOrDefault(x =>
                    string.Equals(x.Name, "LogicalState", StringComparison.OrdinalIgnoreCase));
                if (relayLogicalState != null)
                {
                    // Accepts "active" and "inactive" in any case, or an integer where non-zero
                    // means on: "active" gives true, "0" gives false, "2" gives true, while "true"
                    // or "on" fail int.TryParse and give null.
                    var relayStateValue = string.Equals(relayLogicalState.Value, "active", StringComparison.OrdinalIgnoreCase)
                        ? (bool?) true
                        : string.Equals(relayLogicalState.Value, "inactive", StringComparison.OrdinalIgnoreCase)
                            ? (bool?) false
                            : !int.TryParse(relayLogicalState.Value, out var state) ? (bool?) null : state != 0;

                    if (relayStateValue != null)
                    {
                        Logger.Default.LogInformation("Set RelayToken={0}, RelayLogicalState={1}, Value={2}", relayToken.Value, relayLogicalState.Value, relayStateValue);
                        return new DigitalOutputEvent(relayToken.Value, relayStateValue.Value);
                    }

                    Logger.Default.LogInformation("Failed to parse RelayToken={0}, RelayLogicalState={1}", relayToken.Value, relayLogicalState.Value);
                }
            }
            else
            {
                Logger.Default.LogDebug("Ignored, relay token is empty");
            }

            return null;
        }

        /// <summary>
        /// Maps the topic to a configured event-property message and, when that message is marked
        /// supported, yields one VcaEvent named by its Id for the source token; there is no state
        /// check, so each matching message yields an event.
        /// </summary>
        private IEnumerable<DeviceEvent> ParseEventMessage(string topic, Wcf.MessageContracts.Onvif.Message message, AnalyticsConfiguration analyticsConfiguration)
        {
            if (topic == null) throw new ArgumentNullException(nameof(topic));
            if (message == null) throw new ArgumentNullException(nameof(message));
            if (analyticsConfiguration == null) throw new ArgumentNullException(nameof(analyticsConfiguration));

            var config = analyticsConfiguration.EventPropertiesConfiguration;
            var source = message.Source?.SimpleItem;
            var data = message.Data?.SimpleItem;

            var videoSourceToken = source?.FirstOrDefault(x => string.Equals(x.Name, "VideoSourceConfigurationToken", StringComparison.OrdinalIgnoreCase))?.Value;
            var videoAnalyticsToken = source?.FirstOrDefault(x => string.Equals(x.Name, "VideoAnalyticsConfigurationToken", StringComparison.OrdinalIgnoreCase))?.Value;

            Logger.Default.LogInformation($"VideoSourceConfigurationToken={videoSourceToken}"
                                          + $" VideoAnalyticsConfigurationToken={videoAnalyticsToken}");

            var cleanTopic = XmlUtils.RemoveNsPrefix(topic);
            // The lookup uses the topic after RemoveNsPrefix, while the log lines below show the
            // topic as received.
            if (!(config.FindMessageByCleanTopic(cleanTopic) is VaMessage vaMessage))
            {
                Logger.Default.LogInformation("Message not found. Topic=" + topic
                                              + " VideoSourceConfigurationToken=" + videoSourceToken
                                              + " VideoAnalyticsConfigurationToken=" + videoAnalyticsToken);
                yield break;
            }

            if (!vaMessage.IsSupported)
            {
                Logger.Default.LogInformation("Message not supported. Topic=" + topic
                                              + " VideoSourceConfigurationToken=" + videoSourceToken
                                              + " VideoAnalyticsConfigurationToken=" + videoAnalyticsToken);

                yield break;
            }

            // The source token decides the channel later; without it the event lands in channel
            // -1.
            yield return new VcaEvent(vaMessage.Id) { VideoSourceToken = videoSourceToken };
        }

        /// <summary>
        /// Iterator: nothing here runs until the caller enumerates it. A message with both a known
        /// category and a matching event-property entry yields events from both the category switch
        /// and ParseEventMessage.
        /// </summary>
        private IEnumerable<DeviceEvent> ParseMessage(NotificationMessageHolderType messageHolder, AnalyticsConfiguration analyticsConfiguration, DeviceEventRepeater deviceEventRepeater)
        {
            if (messageHolder == null) throw new ArgumentNullException(nameof(messageHolder));

            // Messages without a payload or topic are skipped silently, apart from trace logs,
            // before any deserialization is attempted.
            if (messageHolder.Message == null)
            {
                Logger.Default.LogTrace("message = null");
                yield break;
            }

            // Only the text of the first topic element is used.
            var topic = messageHolder.Topic?.Any?.FirstOrDefault()?.InnerText;
            if (topic == null)
            {
                Logger.Default.LogTrace("No topic specified");
                yield break;
            }

            var message = XmlUtils.Deserialize<Wcf.MessageContracts.Onvif.Message>(messageHolder.Message, "http://www.onvif.org/ver10/schema");
            // The category is computed from the raw topic; GetEventCategory removes the prefix
            // itself.
            var category = GetEventCategory(topic);
            Logger.Default.LogDebug($"topic = {topic}, category= {category}");

            switch (category)
            {
                // VCA topics need the analytics configuration; without it this branch yields
                // nothing, and so does the event-property pass below.
                case EventCategory.Vca:
                {
                    if (analyticsConfiguration != null)
                    {
                        foreach (var parsedMessage in ParseVcaMessage(topic, message, analyticsConfiguration, deviceEventRepeater).Where(parsedMessage => parsedMessage != null))
                        {
                            yield return parsedMessage;
                        }
                    }

                    break;
                }

                case EventCategory.DigitalInput:
                {
                    var deviceEvent = ParseDigitalInputMessage(message);
                    if (deviceEvent != null)
                    {
                        yield return deviceEvent;
                    }

                    break;
                }

                case EventCategory.Motion:
                {
                    var deviceEvent = ParseMotionMessage(topic, message, deviceEventRepeater);
                    if (deviceEvent != null)
                    {
                        yield return deviceEvent;
                    }

                    break;
                }

                case EventCategory.DigitalOutput:
                {
                    var deviceEvent = ParseDigitalOutputMessage(message);
                    if (deviceEvent != null)
                    {
                        yield return deviceEvent;
                    }

                    break;
                }

                case EventCategory.Unknown: break;
            }

            // Runs for every category, Unknown included, so an unclassified topic can still become
            // a VcaEvent through the event-property configuration.
            if (analyticsConfiguration != null)
            {
                foreach (var parsedMessage in ParseEventMessage(topic, message, analyticsConfiguration).Where(parsedMessage => parsedMessage != null))
                {
                    yield return parsedMessage;
                }
            }
        }

        /// <summary>
        /// Takes the first data item named State, motion or MotionActive, compared
        /// case-insensitively; no such item, or a value ParseAsBool cannot read, yields no event
        /// and leaves the repeater untouched.
        /// </summary>
        private DeviceEvent ParseMotionMessage(string topic, Wcf.MessageContracts.Onvif.Message message, DeviceEventRepeater deviceEventRepeater)
        {
            var data = message.Data?.SimpleItem.FirstOrDefault(x => string.Equals(x.Name, "State", StringComparison.OrdinalIgnoreCase) ||
                                                                    string.Equals(x.Name, "motion", StringComparison.OrdinalIgnoreCase) ||
                                                                    string.Equals(x.Name, "MotionActive", StringComparison.OrdinalIgnoreCase));

            if (data == null)
                return null;

            var value = XmlUtils.ParseAsBool(data.Value);
            if (!value.HasValue)
                return null;

            // Records the state in the repeater before the event is built, so a "true" keeps being
            // re-announced by the timer until a matching "false" for the same topic and item name
            // arrives.
            deviceEventRepeater.SetMotion(topic, data.Name, value.Value);
            // Processed is the inverse of the value: a start gives an unprocessed
            // MotionStartedEvent, while a stop gives a MotionStoppedEvent already marked
            // processed, which grouping skips; the stop only ends the repeats.
            return MotionEvent.Create(value.Value, !value.Value);
        }

        /// <summary>
        /// Resolves the analytics rule named in the message, then reads each data item against the
        /// rule's message descriptions. Motion-detector rules feed the repeater and return a single
        /// motion event, and the other rules yield a VcaEvent for each item whose value converts to
        /// true.
        /// </summary>
        private IEnumerable<DeviceEvent> ParseVcaMessage(string topic, Wcf.MessageContracts.Onvif.Message message, AnalyticsConfiguration analyticsConfiguration, DeviceEventRepeater deviceEventRepeater)
        {
            if (topic == null) throw new ArgumentNullException(nameof(topic));
            if (message == null) throw new ArgumentNullException(nameof(message));
            if (analyticsConfiguration == null) throw new ArgumentNullException(nameof(analyticsConfiguration));
            if (deviceEventRepeater == null) throw new ArgumentNullException(nameof(deviceEventRepeater));

            var config = analyticsConfiguration.AnalyticsRuleConfiguration;

            var source = message.Source?.SimpleItem;
            var data = message.Data?.SimpleItem;

            // A "Rule" item wins over "RuleName"; names are matched case-insensitively here,
            // unlike the descriptions below.
            var ruleValue = source?.FirstOrDefault(x => string.Equals(x.Name, "Rule", StringComparison.OrdinalIgnoreCase))?.Value ??
                            source?.FirstOrDefault(x => string.Equals(x.Name, "RuleName", StringComparison.OrdinalIgnoreCase))?.Value;
            var videoSourceToken = source?.FirstOrDefault(x => string.Equals(x.Name, "VideoSourceConfigurationToken", StringComparison.OrdinalIgnoreCase))?.Value;
            var videoRuleToken = source?.FirstOrDefault(x => string.Equals(x.Name, "VideoruleConfigurationToken", StringComparison.OrdinalIgnoreCase))?.Value;

            Logger.Default.LogInformation("VideoSourceConfigurationToken={0} VideoruleConfigurationToken={1} Rule={2}",
                videoSourceToken,
                videoRuleToken,
                ruleValue);

            VaRule rule;
            // With no rule name, only topic lookups are tried: first scoped to the rule
            // configuration token, then the topic alone.
            if (string.IsNullOrEmpty(ruleValue))
            {
                rule = config.FindRuleByTopic(videoRuleToken, topic) ??
                       config.FindRuleByTopic(topic);
            }
            else
            {
                // Most specific first: the name with the token, the name alone, the topic with the
                // token, the topic alone, then the first of all rules sharing the name. For
                // example, Rule="R1" with no token match falls back to FindRule("R1") before any
                // topic lookup is tried.
                rule = config.FindRule(videoRuleToken, ruleValue) ??
                       config.FindRule(ruleValue) ??
                       config.FindRuleByTopic(videoRuleToken, topic) ??
                       config.FindRuleByTopic(topic) ??
                       config.FindRules(ruleValue).FirstOrDefault();
            }

            if (rule == null)
            {
                Logger.Default.LogInformation("Rule not found. VideoSourceConfigurationToken={0} VideoruleConfigurationToken={1} Rule={2}", videoSourceToken, videoRuleToken, ruleValue);
                yield break;
            }

            if (rule.ConfigDescription == null)
            {
                Logger.Default.LogInformation("Rule.ConfigDescription=null. VideoSourceConfigurationToken={0} VideoruleConfigurationToken={1} Rule={2}", videoSourceToken, videoRuleToken, ruleValue);
                yield break;
            }

            if (rule.ConfigDescription.Messages == null)
            {
                Logger.Default.LogInformation("Rule.ConfigDescription.Messages=null. VideoSourceConfigurationToken={0} VideoruleConfigurationToken={1} Rule={2}", videoSourceToken, videoRuleToken, ruleValue);
                yield break;
            }

            // A rule with descriptions but no data items in the message yields nothing.
            if (data == null)
                yield break;

            var cleanTopic = XmlUtils.RemoveNsPrefix(topic);
            // Every data item is checked against every message description of the rule, so one
            // item matched by two descriptions can yield two events.
            foreach (var item in data)
            {
                var name = item.Name;
                var value = item.Value;

                foreach (var msg in rule.ConfigDescription.Messages)
                {
                    // Description item names are matched to data item names with ordinal,
                    // case-sensitive equality.
                    var descItem = msg?.Data?.SimpleItemDescription?.FirstOrDefault(x => x.Name == name);
                    if (descItem == null) continue;

                    var xmlDataType = descItem.Type?.Name;
                    var typeId = XmlDataTypeConverter.Default.GetXmlDataType(xmlDataType);
                    if (typeId == XmlDataTypeConverter.XmlDataType.Unknown)
                    {
                        Logger.Default.LogInformation(
                            "Unsupported xml data type {3}. VideoSourceConfigurationToken={0} VideoruleConfigurationToken={1} Rule={2}",
                            videoSourceToken, videoRuleToken, ruleValue, xmlDataType);

                        continue;
                    }

                    var parsedValue = XmlDataTypeConverter.Default.Parse(value, typeId);
                    // Convert.ToBoolean maps non-zero numbers to true and accepts "True"/"False"
                    // text; a value it cannot convert throws, which the caller's per-message catch
                    // logs, and the whole message is then dropped.
                    var newValue = Convert.ToBoolean(parsedValue);

                    Logger.Default.LogDebug(
                        "Triggered = {3}. VideoSourceConfigurationToken={0} VideoruleConfigurationToken={1} Rule={2}",
                        videoSourceToken, videoRuleToken, ruleValue, newValue);

                    // A topic containing "motiondetector/motion" or a rule description name
                    // containing "motiondetector", both compared lowercased, is handled as motion
                    // instead of as a rule event.
                    if (cleanTopic.ToLowerInvariant().Contains("motiondetector/motion") ||
                        rule.ConfigDescription.Name.Name.ToLowerInvariant().Contains("motiondetector"))
                    {
                        deviceEventRepeater.SetVcaMotion(videoSourceToken, topic, name, newValue);
                        yield return MotionEvent.Create(videoSourceToken, newValue, !newValue);
                        // The motion branch ends the whole parse, so later data items and
                        // descriptions of this message are not examined.
                        yield break;
                    }

                    // Only true values produce rule events; a false value yields nothing.
                    if (!newValue) continue;

                    // The rule id combines the rule's configured name with the data item name, so
                    // two items of one rule give two distinct VcaEvent names.
                    var ruleId = VaRule.GetRuleId(rule.Config.Name, name);
                    yield return new VcaEvent(ruleId) { VideoSourceToken = videoSourceToken };
                }
            }
        }

        /// <summary>
        /// Adds one event into the per-channel bucket: VCA names accumulate in a list, digital
        /// states are keyed by token, and motion replaces the bucket's MotionInfo.
        /// </summary>
        private void ProcessDeviceEvent(DeviceEvent deviceEvent, Dictionary<int, DeviceEvents> events, Dictionary<string, int> channels)
        {
            if (deviceEvent == null) throw new ArgumentNullException(nameof(deviceEvent));
            if (events == null) throw new ArgumentNullException(nameof(events));
            if (channels == null) throw new ArgumentNullException(nameof(channels));
            if (deviceEvent.Processed) return;

            // A missing token, or one not in the channel map built at loop start, puts the event
            // in channel -1.
            var channel = deviceEvent.VideoSourceToken != null && channels.TryGetValue(deviceEvent.VideoSourceToken, out var channelIndex) ? channelIndex : -1;

            switch (deviceEvent.EventType)
            {
                case DeviceEventType.Vca:
                    {
                        var vcaEvent = (VcaEvent)deviceEvent;
                        var deviceEvents = events.GetOrCreate(channel, x => new DeviceEvents());

                        if (deviceEvents.VcaEvents == null)
                            deviceEvents.VcaEvents = new List<KeyValuePair<string, string>>();

                        // Duplicate names within a batch stay as separate entries, each with a
                        // null value.
                        deviceEvents.VcaEvents.Add(new KeyValuePair<string, string>(vcaEvent.Name, null));
                        break;
                    }

                case DeviceEventType.DigitalInput:
                    {
                        var digitalInputEvent = (DigitalInputEvent)deviceEvent;
                        var deviceEvents = events.GetOrCreate(channel, x => new DeviceEvents());

                        if (deviceEvents.DigitalInputStates == null)
                            deviceEvents.DigitalInputStates = new Dictionary<string, bool>();

                        // Keyed by token, so the last state in a batch wins: token "1" true then
                        // false leaves false.
                        deviceEvents.DigitalInputStates[digitalInputEvent.Token] = digitalInputEvent.Value;
                        break;
                    }

                case DeviceEventType.DigitalOutput:
                    {
                        var digitalOutputEvent = (DigitalOutputEvent)deviceEvent;
                        var deviceEvents = events.GetOrCreate(channel, x => new DeviceEvents());

                        if (deviceEvents.DigitalOutputStates == null)
                            deviceEvents.DigitalOutputStates = new Dictionary<string, bool>();

                        deviceEvents.DigitalOutputStates[digitalOutputEvent.Token] = digitalOutputEvent.Value;
                        break;
                    }

                // Only motion starts get here, because stop events are created already processed
                // and are skipped; the bucket just gets a fresh MotionInfo marking motion.
                case DeviceEventType.Motion:
                    {
                        var deviceEvents = events.GetOrCreate(channel, x => new DeviceEvents());
                        deviceEvents.MotionInfo = new MotionInfo();
                        break;
                    }

                case DeviceEventType.CellMotion:
                    {
                        var cellMotionDetectedEvent = (CellMotionDetectedEvent)deviceEvent;
                        var deviceEvents = events.GetOrCreate(channel, x => new DeviceEvents());
                        deviceEvents.MotionInfo = cellMotionDetectedEvent.MotionInfo;
                        break;
                    }

                default: return;
            }
        }

        /// <summary>
        /// Groups one batch into a dictionary keyed by channel index; a failure on one event is
        /// logged and the rest still go through. The event is raised only when at least one bucket
        /// exists, so a batch of only processed events raises nothing.
        /// </summary>
        private void ProcessDeviceEvents(IList<DeviceEvent> events, Dictionary<string, int> channels)
        {
            if (events == null || events.Count == 0) return;
            
            var deviceEvents = new Dictionary<int, DeviceEvents>();
            foreach (var deviceEvent in events)
            {
                try
                {
                    if (deviceEvent == null) continue;

                    Logger.Default.LogInformation("Process event {0}", deviceEvent.GetText());

                    // This skip is what drops motion stop events and any event marked processed.
                    if (deviceEvent.Processed)
                        continue;

                    ProcessDeviceEvent(deviceEvent, deviceEvents, channels);
                }
                catch (Exception e)
                {
                    Logger.Default.LogWarning(e);
                }
            }

            // The dictionary is handed to handlers as it is; the debug serialization runs after
            // the handlers have returned.
            if (deviceEvents.Any())
            {
                OnDeviceEventProcessed(new DeviceEventsArgs(deviceEvents));
                Logger.Default.LogDebug(() => "OnDeviceEventProcessed " + Serializer.Default.Serialize(deviceEvents));
            }
        }

        private enum DeviceEventType
        {
            Vca,
            DigitalInput,
            DigitalOutput,
            Motion,
            CellMotion
        }

        /// <summary>
        /// Carries the per-batch buckets keyed by channel index, with -1 for events whose video
        /// source token was missing or unmatched.
        /// </summary>
        public class DeviceEventsArgs
        {
            public DeviceEventsArgs(Dictionary<int, DeviceEvents> deviceEvents)
            {
                DeviceEvents = deviceEvents;
            }

            public Dictionary<int, DeviceEvents> DeviceEvents { get; }
        }

        private class CellMotionDetectedEvent : DeviceEvent
        {
            public CellMotionDetectedEvent(MotionInfo motionInfo)
                : base(DeviceEventType.CellMotion)
            {
            }

            public MotionInfo MotionInfo { get; private set; }

            public override string GetText()
            {
                return $"{nameof(CellMotionDetectedEvent)} EventType={EventType} VideoSourceToken={VideoSourceToken} Processed={Processed}";
            }
        }

        /// <summary>
        /// Base for every parsed event; the event type picks the branch in ProcessDeviceEvent, and
        /// the type casts there rely on each subclass passing its own type to this constructor.
        /// </summary>
        private abstract class DeviceEvent
        {
            protected DeviceEvent(DeviceEventType eventType)
            {
                EventType = eventType;
            }

            public DeviceEventType EventType { get; }

            /// <summary>
            /// A true value makes grouping skip the event entirely.
            /// </summary>
            public bool Processed { get; set; }

            public string VideoSourceToken { get; set; }

            public virtual string GetText()
            {
                return $"Class={GetType()} EventType={EventType} VideoSourceToken={VideoSourceToken} Processed={Processed}";
            }
        }

        private class DigitalInputEvent : DeviceEvent
        {
            public DigitalInputEvent(string token, bool value)
                : base(DeviceEventType.DigitalInput)
            {
                Token = token;
                Value = value;
            }

            public string Token { get; }

            public bool Value { get; }

            public override string GetText()
            {
                return $"{nameof(DigitalInputEvent)} EventType={EventType} VideoSourceToken={VideoSourceToken} Token={Token} Value={Value} Processed={Processed}";
            }
        }

        private class DigitalOutputEvent : DeviceEvent
        {
            public DigitalOutputEvent(string token, bool value)
                : base(DeviceEventType.DigitalOutput)
            {
                Token = token;
                Value = value;
            }

            public string Token { get; }

            public bool Value { get; }

            public override string GetText()
            {
                return $"{nameof(DigitalOutputEvent)} EventType={EventType} VideoSourceToken={VideoSourceToken} Token={Token} Value={Value} Processed={Processed}";
            }
        }

        /// <summary>
        /// Started and stopped motion share the Motion type; only the subclass records which edge
        /// it is, and only GetText shows it.
        /// </summary>
        private abstract class MotionEvent : DeviceEvent
        {
            protected MotionEvent()
                : base(DeviceEventType.Motion)
            {
            }

            /// <summary>
            /// Builds an event with no video source, so grouping places it in channel -1.
            /// </summary>
            public static MotionEvent Create(bool value, bool processed)
            {
                return value
                    ? (MotionEvent)new MotionStartedEvent { Processed = processed }
                    : new MotionStoppedEvent { Processed = processed };
            }

            public static MotionEvent Create(string videoSourceConfigurationToken, bool value, bool processed)
            {
                return value
                    ? (MotionEvent)new MotionStartedEvent { VideoSourceToken = videoSourceConfigurationToken, Processed = processed }
                    : new MotionStoppedEvent { VideoSourceToken = videoSourceConfigurationToken, Processed = processed };
            }
        }

        private class MotionStartedEvent : MotionEvent
        {
            public override string GetText()
            {
                return $"{nameof(MotionStartedEvent)} EventType={EventType} VideoSourceToken={VideoSourceToken} Processed={Processed}";
            }
        }

        private class MotionStoppedEvent : MotionEvent
        {
            public override string GetText()
            {
                return $"{nameof(MotionStoppedEvent)} EventType={EventType} VideoSourceToken={VideoSourceToken} Processed={Processed}";
            }
        }

        private enum EventCategory
        {
            Unknown,
            Motion,
            DigitalInput,
            DigitalOutput,
            Vca
        }

        private enum TopicCategory
        {
            Unknown,
            Device,
            VideoSource,
            VideoAnalytics,
            AudioSource,
            AudioAnalytics
        }

        /// <summary>
        /// Named either by an event-property message id or by a rule id built from the rule and
        /// item names.
        /// </summary>
        private class VcaEvent : DeviceEvent
        {
            public VcaEvent(string name)
                : base(DeviceEventType.Vca)
            {
                Name = name;
            }

            public string Name { get; }

            public override string GetText()
            {
                return $"{nameof(VcaEvent)} EventType={EventType} VideoSourceToken={VideoSourceToken} Name={Name} Processed={Processed}";
            }
        }

        /// <summary>
        /// Keeps a set of active motion keys and, while any exist, raises motion-started events on
        /// a timer so consumers keep seeing motion between device messages. Both maps and the timer
        /// state are guarded by _syncLock; Reset, SetMotion and SetVcaMotion change the maps, and
        /// CheckTimer starts or stops the timer to match.
        /// </summary>
        private class DeviceEventRepeater : IDisposable
        {
            public class DeviceEventArgs : EventArgs
            {
                public DeviceEventArgs(IList<DeviceEvent> deviceEvents)
                {
                    DeviceEvents = deviceEvents;
                }

                public IList<DeviceEvent> DeviceEvents { get; }
            }

            /// <summary>
            /// Per-key state: Updated is stamped on each true value, and an entry whose Timeout has
            /// passed is dropped by the timer callback.
            /// </summary>
            public class EventData
            {
                public TimeSpan? Timeout;
                public TimeSpan Updated;
            }

            /// <summary>
            /// Used as both due time and period, so while motion is active the callback fires every
            /// 450 ms.
            /// </summary>
            private static readonly TimeSpan Interval = TimeSpan.FromMilliseconds(450);
            private readonly object _syncLock = new object();
            private readonly Timer _timer;
            private bool _isDisposed;
            private bool _isWorking;
            /// <summary>
            /// Active plain motion keyed by topic and data item name; an entry exists from a true
            /// value until a false value for the same pair.
            /// </summary>
            public readonly Dictionary<Tuple<string, string>, DeviceEventRepeater.EventData> MotionData = new Dictionary<Tuple<string, string>, DeviceEventRepeater.EventData>();
            public bool MotionEnd;
            public bool MotionStart;
            /// <summary>
            /// Active analytics motion keyed by video source, topic and item name, so the callback
            /// can emit one event per source.
            /// </summary>
            public readonly Dictionary<Tuple<string, string, string>, DeviceEventRepeater.EventData> VcaMotionData = new Dictionary<Tuple<string, string, string>, DeviceEventRepeater.EventData>();
            public bool VcaMotionEnd;
            public bool VcaMotionStart;

            public DeviceEventRepeater()
            {
                _timer = new Timer(Callback);
            }

            /// <summary>
            /// Idempotent; after disposal SetMotion and SetVcaMotion return early, but Reset still
            /// clears the maps.
            /// </summary>
            public void Dispose()
            {
                if (_isDisposed) return;

                _isDisposed = true;
                _timer.Dispose();
            }

            public string Debug()
            {
                lock (_syncLock)
                {
                    return Serializer.Default.Serialize(this);
                }
            }

            public event EventHandler<DeviceEventArgs> DeviceEventRepeat;

            /// <summary>
            /// Clearing both maps leads CheckTimer to stop the timer if it was running.
            /// </summary>
            public void Reset()
            {
                lock (_syncLock)
                {
                    MotionData.Clear();
                    VcaMotionData.Clear();
                    CheckTimer();
                }
            }

            /// <summary>
            /// True adds or refreshes the key's entry and false removes it, then the timer is
            /// matched to the new state. Example: T/"State" true starts the 450 ms timer; T/"State"
            /// false removes it, and if no VCA entry remains the timer stops.
            /// </summary>
            public void SetMotion(string topic, string name, bool value)
            {
                Logger.Default.LogDebug($"name = {name} value={value}");

                // Checked outside the lock, so a call racing with Dispose can still reach
                // CheckTimer.
                if (_isDisposed) return;

                var key = new Tuple<string, string>(topic, name);
                lock (_syncLock)
                {
                    // A repeated true for the same key only refreshes Updated; it never adds a
                    // second entry.
                    if (value)
                    {
                        MotionStart = true;
                        if (!MotionData.TryGetValue(key, out var eventData))
                        {
                            eventData = new EventData();
                            MotionData[key] = eventData;
                        }

                        eventData.Updated = Timestamp.GetTimestamp();
                    }
                    else
                    {
                        MotionData.Remove(key);

                        if (!MotionEnd)
                        {
                            MotionEnd = true;
                        }
                    }

                    CheckTimer();
                }
            }

            /// <summary>
            /// Same as SetMotion, but the video source is part of the key, so repeats can be tagged
            /// with their source and land in the right channel.
            /// </summary>
            public void SetVcaMotion(string videoSource, string topic, string name, bool value)
            {
                Logger.Default.LogDebug($"name = {name} value={value}");

                if (_isDisposed) return;

                var key = new Tuple<string, string, string>(videoSource, topic, name);
                lock (_syncLock)
                {
                    if (value)
                    {
                        VcaMotionStart = true;
                        if (!VcaMotionData.TryGetValue(key, out var eventData))
                        {
                            eventData = new EventData();
                            VcaMotionData[key] = eventData;
                        }

                        eventData.Updated = Timestamp.GetTimestamp();
                    }
                    else
                    {
                        VcaMotionData.Remove(key);

                        if (!VcaMotionEnd)
                        {
                            VcaMotionEnd = true;
                        }
                    }

                    CheckTimer();
                }
            }

            protected virtual void OnRepeated(DeviceEventArgs e)
            {
                DeviceEventRepeat?.Invoke(this, e);
            }

            /// <summary>
            /// Runs on a thread-pool thread. Under the lock it drops expired entries and builds the
            /// repeats, then raises the event outside the lock so handlers never hold _syncLock.
            /// Example: VCA keys with sources S1, S1 and S2 give two started events, and a
            /// non-empty MotionData adds a third with no source.
            /// </summary>
            private void Callback(object state)
            {
                var timeStamp = Timestamp.GetTimestamp();
                var eventQueue = new List<DeviceEvent>();
                lock (_syncLock)
                {
                    // Timeout is nullable, so the lifted comparison is false for a null Timeout
                    // and such entries stay until a false value or Reset removes them.
                    foreach (var item in MotionData.Where(x => x.Value.Timeout < timeStamp).ToList())
                    {
                        MotionData.Remove(item.Key);
                    }

                    foreach (var item in VcaMotionData.Where(x => x.Value.Timeout < timeStamp).ToList())
                    {
                        VcaMotionData.Remove(item.Key);
                    }

                    // One started event per distinct source, even if several topics or items are
                    // active for it.
                    foreach (var videoSource in VcaMotionData.Select(x => x.Key.Item1).Distinct())
                    {
                        eventQueue.Add(MotionEvent.Create(videoSource, true, false));
                    }

                    if (MotionData.Count != 0)
                    {
                        // All() is true on an empty queue, so plain motion is repeated when no VCA
                        // motion is active; when a VCA entry has a null source, that event already
                        // covers channel -1 and no second one is added.
                        if (eventQueue.All(x => x.VideoSourceToken != null))
                        {
                            eventQueue.Add(MotionEvent.Create(true, false));
                        }
                    }

                    CheckTimer();
                }

                // Repeats are unprocessed started events, so grouping turns each into a MotionInfo
                // for its channel.
                if (eventQueue.Any())
                    OnRepeated(new DeviceEventArgs(eventQueue));
            }

            /// <summary>
            /// Called while _syncLock is already held; Monitor locks are re-entrant, so the nested
            /// lock here does not block.
            /// </summary>
            private void CheckTimer()
            {
                lock (_syncLock)
                {
                    // The method group is passed rather than a string, so the serialization runs
                    // only if the logger calls it.
                    Logger.Default.LogDebug(this.Debug);

                    var isWorking = MotionData.Any() ||
                                    VcaMotionData.Any();
                    // _isWorking tracks the timer's last setting, so Change is called only when
                    // the timer must go from stopped to running or back.
                    if (isWorking == _isWorking)
                    {
                        return;
                    }

                    // Starting waits a full interval before the first repeat, so a device message
                    // that arrives sooner is not duplicated right away.
                    if (isWorking)
                    {
                        _timer.Change(Interval, Interval);
                        _isWorking = true;
                        return;
                    }
                    else
                    {
                        // Timeout.Infinite for both values stops the timer without disposing it.
                        _timer.Change(Timeout.Infinite, Timeout.Infinite);
                        _isWorking = false;
                    }
                }
            }
        }
    }
}
