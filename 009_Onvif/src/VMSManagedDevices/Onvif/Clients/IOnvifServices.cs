using System;
using System.Collections.Generic;
using System.Threading;
using Wcf.MessageContracts.Onvif;

namespace VMSManagedDevices.Onvif.Clients
{
    /// <summary>
    /// The ONVIF services of one camera (device, media, analytics, events) as the client calls
    /// them. Each call gives up with OperationCanceledException when the token is cancelled.
    /// </summary>
    public interface IOnvifServices
    {
        Capabilities GetCapabilities(CancellationToken cancellationToken);

        VideoSourceConfiguration[] GetVideoSourceConfigurations(CancellationToken cancellationToken);

        VideoAnalyticsConfiguration[] GetVideoAnalyticsConfigurations(CancellationToken cancellationToken);

        /// <summary>The rule types the analytics configuration supports.</summary>
        ConfigDescription[] GetSupportedRules(string configurationToken, CancellationToken cancellationToken);

        /// <summary>The notifications the camera can send: each topic with its message description.</summary>
        IDictionary<string, MessageDescription> GetEventProperties(CancellationToken cancellationToken);

        /// <summary>
        /// Waits up to the timeout for notifications at the camera's pull point and returns the
        /// next batch; an empty one when none came.
        /// </summary>
        NotificationMessageHolderType[] PullMessages(TimeSpan timeout, CancellationToken cancellationToken);
    }
}
