/*
 * Starts a ServerManager with a recording event handler, hands it a set of server configurations
 * and checks which of them become devices. UpdateConfiguration returns before the devices report
 * anything, so the test waits on the handler's event before reading GetDeviceStatus, and each
 * test's manager is terminated in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OnvifServer;
using Xunit;

namespace Garvanex.Tests.OnvifServer
{
    /// <summary>
    /// The manager keeps one device per configured server whose product version it supports.
    /// </summary>
    public class ServerManagerTests : IDisposable
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        private readonly Handler _handler = new Handler();
        private readonly ServerManager _manager;

        public ServerManagerTests()
        {
            _manager = new ServerManager(_handler);
        }

        public void Dispose()
        {
            // xUnit builds a new instance for each test and disposes it afterwards, so every test
            // gets its own manager and calls Terminate on it when done.
            _manager.Terminate();
        }

        private static ServerConfiguration Server(int id, string productVersion)
        {
            // Each server gets its own port from OnvifDeviceTests.FreePort, so the accepted server
            // can listen without clashing with another.
            return new ServerConfiguration { ResourceId = id, ProductVersion = productVersion, ListeningAddressIPv4 = "127.0.0.1", ListenPort = OnvifDeviceTests.FreePort(), UserName = "admin", Password = "secret" };
        }

        [Fact]
        public void BadProductVersionCreatesNoDevice()
        {
            _manager.UpdateConfiguration(new Dictionary<int, ServerConfiguration>
            {
                { 1, Server(1, "1.2.3.4") },
                { 2, Server(2, "0.9.0.0") },
                { 3, Server(3, "1.2.3") },
                { 4, Server(4, "one.2.3.4") }
            });

            // The pass runs on the manager's thread; the supported device reports it listens.
            Assert.True(_handler.StatusUpdated.Wait(Wait), "no device status reported");
            // Only key 1 is present, so a rejected server gets no status entry at all, not one
            // carrying an error code.
            Assert.Equal(new[] { 1 }, _manager.GetDeviceStatus().Keys.ToArray());
            Assert.Equal(0, _manager.GetDeviceStatus()[1].ErrorCode);
        }

        internal class Handler : IOnvifServerManagerEventHandler
        {
            /// <summary>
            /// Stays set once OnStatusUpdated has run, so a report that arrives before the test
            /// starts waiting is not lost.
            /// </summary>
            public readonly ManualResetEventSlim StatusUpdated = new ManualResetEventSlim();

            public void OnStatusUpdated()
            {
                StatusUpdated.Set();
            }
        }
    }
}
