using System.Threading;

namespace VMSManagedDevices.Onvif.Clients
{
    /// <summary>
    /// What one series of client calls to a device carries: the token that cancels them.
    /// </summary>
    public class DeviceContext
    {
        public DeviceContext(CancellationToken cancellationToken)
        {
            CancellationToken = cancellationToken;
        }

        public CancellationToken CancellationToken { get; }
    }
}
