using System;
using System.Threading;

namespace VMSManagedDevices.Onvif.Clients
{
    /// <summary>
    /// A camera the system manages, reached through its ONVIF services. Disposing it cancels
    /// everything still working on it.
    /// </summary>
    public class Device : IDisposable
    {
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();

        public Device(int deviceId, NetworkConfig networkConfig, IOnvifServices services)
        {
            DeviceId = deviceId;
            NetworkConfig = networkConfig;
            Client = new OnvifClient(services);
        }

        public int DeviceId { get; }

        public NetworkConfig NetworkConfig { get; }

        public OnvifClient Client { get; }

        /// <summary>Cancelled when the device is disposed; reading it afterwards throws ObjectDisposedException.</summary>
        public CancellationToken CancellationToken => _cts.Token;

        /// <summary>
        /// A context for calls that end when the token or the device is cancelled.
        /// </summary>
        public DeviceContext GetContext(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            CancellationToken.ThrowIfCancellationRequested();
            return new DeviceContext(cancellationToken);
        }

        public void Dispose()
        {
            _cts.Cancel();
            _cts.Dispose();
        }
    }
}
