using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Backs the server's push notifications page: where push notifications are sent.
    /// </summary>
    public class PushNotificationsViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private CloudPushNotificationFlags? _cloudPushNotificationFlags = CentralServer.CloudPushNotificationFlags.DirectNone;

        /// <summary>
        /// The chosen option; null when the page's radio group holds no option.
        /// </summary>
        [TrackChanges]
        public CloudPushNotificationFlags? CloudPushNotificationFlags
        {
            get { return _cloudPushNotificationFlags; }
            set { SetProperty2(ref _cloudPushNotificationFlags, value, "CloudPushNotificationFlags"); }
        }

        /// <summary>
        /// Reads the option from the installation's policies, which the server's editor holds.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            var policies = (ParentViewModel as ServerViewModel)?.Policies;
            if (policies != null)
            {
                _cloudPushNotificationFlags = policies.CloudPushNotifications;
            }

            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes the chosen option into the policies, put into the request once.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var server = ParentViewModel as ServerViewModel;
            if (server?.Policies != null && CloudPushNotificationFlags.HasValue)
            {
                server.Policies.CloudPushNotifications = CloudPushNotificationFlags.Value;
                server.AddPolicies(request);
            }
        }
    }
}
