/*
 * Keeps a set of IDevice instances keyed by server id in step with the latest configuration
 * dictionary, doing the reconciliation on a dedicated background thread. UpdateConfiguration
 * stores the dictionary and signals an AutoResetEvent. The worker wakes and runs
 * UpdateConfigurationInternal, which deletes devices absent from the configuration, creates newly
 * present ones whose product version has a major of at least 1, and passes each device its
 * configuration. _lock guards _devices across the worker, GetDeviceStatus, SetChannelsParameters
 * and Terminate. Terminate cancels the token, which ends the worker loop, then terminates and
 * clears every device.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace OnvifServer
{
    public class ServerManager : IOnvifServerManager
    {
        private static readonly Logger Logger;
        private readonly IOnvifServerManagerEventHandler _eventHandler;
        private readonly Thread _thread;
        private readonly AutoResetEvent _event;
        private readonly CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Runs once before any instance exists, so the logger and the Onvif logging configuration
        /// are ready before the worker thread starts.
        /// </summary>
        static ServerManager()
        {
            Logger = LogManager.GetCurrentClassLogger();
            OnvifLogging.Logger.RefreshConfiguration();
        }

        /// <summary>
        /// Minimum accepted major number of a device's product version; CheckProductVersion accepts
        /// any major of this value or above.
        /// </summary>
        private readonly int _supportedVersionMajor = 1;
        private object _lock = new object();

        /// <summary>
        /// Live devices keyed by server id, read and changed only while _lock is held.
        /// </summary>
        private Dictionary<int, IDevice> _devices = new Dictionary<int, IDevice>();

        /// <summary>
        /// The latest dictionary handed in by UpdateConfiguration, read by the worker thread after
        /// each signal.
        /// </summary>
        private Dictionary<int, ServerConfiguration> _configuration = new Dictionary<int, ServerConfiguration>();

        public ServerManager(IOnvifServerManagerEventHandler eventHandler)
        {
            _eventHandler = eventHandler;
            _cancellationTokenSource = new CancellationTokenSource();
            _event = new AutoResetEvent(initialState: false);
            // The thread starts at once but stays idle until the first UpdateConfiguration or
            // Terminate.
            _thread = new Thread(() => WorkerThread(_cancellationTokenSource.Token, _event, _eventHandler));
            _thread.Start();
        }

        public void UpdateConfiguration(Dictionary<int, ServerConfiguration> configuration)
        {
            // The caller's dictionary reference is stored as is, so later changes the caller makes
            // to it are seen by the worker.
            _configuration = configuration;
            // Several calls made before the worker wakes collapse into one signal; the worker then
            // reads whichever dictionary was stored last.
            _event.Set();
        }

        public Dictionary<int, DeviceStatus> GetDeviceStatus()
        {
            Dictionary<int, DeviceStatus> deviceStatus = new Dictionary<int, DeviceStatus>();
            lock (_lock)
            {
                foreach (var kvp in _devices)
                {
                    // GetStatus is called while the lock is held, so the snapshot cannot include a
                    // device midway through removal.
                    deviceStatus[kvp.Key] = kvp.Value.GetStatus();
                }
            }
            return deviceStatus;
        }

        public void SetChannelsParameters(int serverId, Dictionary<int, ChannelParameters> channelParametersDict)
        {
            IDevice device;
            lock (_lock)
            {
                if (!_devices.TryGetValue(serverId, out device))
                {
                    // Failed to find device for updating
                    return;
                }
            }
            // The device call is made after the lock is released, so the lock is not held while
            // the device handles the parameters.
            device.SetChannelsParameters(channelParametersDict);
        }

        public void Terminate()
        {
            using (Logger.PushScopeProperties(GetLogScope()))
            {
                Logger.Trace("");
                // Cancelling first makes the worker exit and makes any reconciliation that is
                // waiting on the lock return without recreating devices.
                _cancellationTokenSource.Cancel();
                lock (_lock)
                {
                    foreach (var kvp in _devices)
                    {
                        kvp.Value.Terminate();
                    }
                    _devices.Clear();
                }
            }
        }

        /// <summary>
        /// Internal worker thread
        /// Executes different activities based on different events
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <param name="newConfigEvent"></param>
        /// <param name="eventHandler"></param>
        private void WorkerThread(CancellationToken cancellationToken, AutoResetEvent newConfigEvent, IOnvifServerManagerEventHandler eventHandler)
        {
            using (Logger.PushScopeProperties(GetLogScope()))
            {
                Logger.Trace("");
                var waitHandles = new WaitHandle[]
                {
                    cancellationToken.WaitHandle,
                    newConfigEvent
                };

                while (true)
                {
                    // When both handles are signaled, WaitAny returns the lowest index, so
                    // cancellation wins over a pending configuration.
                    int waitResult = WaitHandle.WaitAny(waitHandles);

                    if (waitResult == 0)
                    {
                        // Cancellation event, exit thread
                        return;
                    }
                    else if (waitResult == 1)
                    {
                        // New config
                        try
                        {
                            UpdateConfigurationInternal(_configuration, eventHandler);
                        }
                        catch (Exception ex)
                        {
                            // The exception is logged and the loop keeps waiting, so one failing
                            // configuration does not stop later updates.
                            Logger.Trace(ex);
                            Logger.Warn(() => ex.Message ?? "");
                            continue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Try to parse a string and split into four versions
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        private static (int, int, int, int) ParseVersion(string version)
        {
            var parts = version.Split('.');
            if (parts.Length != 4)
            {
                throw new ArgumentException("Invalid version number; invalid number of version parts, expected 4 (major.minor.build.revision)", nameof(version));
            }
            if (!int.TryParse(parts[0], out int major))
            {
                throw new ArgumentException("Invalid version number; invalid major number", nameof(version));
            }
            if (!int.TryParse(parts[1], out int minor))
            {
                throw new ArgumentException("Invalid version number; invalid minor number", nameof(version));
            }
            if (!int.TryParse(parts[2], out int build))
            {
                throw new ArgumentException("Invalid version number; invalid build number", nameof(version));
            }
            if (!int.TryParse(parts[3], out int revision))
            {
                throw new ArgumentException("Invalid version number; invalid revision number", nameof(version));
            }
            return (major, minor, build, revision);
        }

        /// <summary>
        /// Checks if a version number parses and is a supported version
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private bool CheckProductVersion(string version)
        {
            try
            {
                var (major, minor, build, revision) = ParseVersion(version);
                return (_supportedVersionMajor <= major);
            }
            catch (Exception ex)
            {
                Logger.Trace(ex);
                Logger.Warn(() => ex.Message ?? "");
            }
            return false;
        }

        /// <summary>
        /// Updates configuration of devices based on the configuration
        /// configDict (serverConfiguration) contains device configurations with device id and relevant configuration
        /// </summary>
        /// <param name="configDict"></param>
        /// <param name="eventHandler"></param>
        private void UpdateConfigurationInternal(Dictionary<int, ServerConfiguration> configDict, IOnvifServerManagerEventHandler eventHandler)
        {
            Logger.Trace("");
            lock (_lock)
            {
                // This check under the lock keeps the worker from re-adding devices after
                // Terminate has cleared them.
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }

                // Terminates the device before removing it from the map; the key must already be
                // present.
                Func<int, bool> DeleteDevice = (int resourceId) =>
                {
                    Logger.Debug(() => $"Removing device \"{resourceId}\"");
                    _devices[resourceId].Terminate();
                    return _devices.Remove(resourceId);
                };

                // Materialized before deletion, because DeleteDevice changes _devices, whose keys
                // feed this Except.
                var devicesToDelete = _devices.Keys.Except(configDict.Keys).ToList();
                var deviceIdsToCreate = configDict.Keys.Except(_devices.Keys);

                // Delete devices not present in configuration
                foreach (var key in devicesToDelete)
                {
                    DeleteDevice(key);
                }

                // Create all remaining devices
                foreach (int key in deviceIdsToCreate)
                {
                    // New ids whose version is unsupported are never created.
                    if (CheckProductVersion(configDict[key].ProductVersion))
                    {
                        Logger.Debug(() => $"Creating device \"{key}\"");
                        IDevice device = DeviceFactory.CreateDevice(eventHandler);
                        _devices.Add(key, device);
                    }
                }

                // Update and refresh all devices
                var allResourceIds = new int[_devices.Keys.Count];
                // The keys are copied because DeleteDevice can remove entries inside the loop, and
                // a Dictionary cannot change while its Keys are being enumerated.
                _devices.Keys.CopyTo(allResourceIds, 0);
                foreach (var key in allResourceIds)
                {
                    IDevice device = _devices[key];
                    if (CheckProductVersion(configDict[key].ProductVersion))
                    {
                        // Version supported, continue to update configuration
                        device.UpdateConfiguration(configDict[key]);
                    }
                    else
                    {
                        Logger.Warn(() => $"Version of device \"{key}\" is not supported, removing");
                        // An existing device whose configured version has become unsupported is
                        // terminated and dropped here.
                        DeleteDevice(key);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new empty dictionary on each call, so the pushed log scope carries no
        /// properties.
        /// </summary>
        private Dictionary<string, object> GetLogScope()
        {
            return new Dictionary<string, object>();
        }
    }
}
