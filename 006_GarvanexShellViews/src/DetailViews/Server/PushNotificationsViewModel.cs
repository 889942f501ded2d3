using System.Linq;
using CentralServer;
using Garvanex.Data;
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
            var policies = ParentViewModel?.Objects.OfType<Policies>().FirstOrDefault();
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
            var policies = ParentViewModel?.Objects.OfType<Policies>().FirstOrDefault();
            if (policies != null && CloudPushNotificationFlags.HasValue)
            {
                policies.CloudPushNotifications = CloudPushNotificationFlags.Value;
                if (!request.UpdateRequestObjects.Any(x => ReferenceEquals(x.CSObject, policies)))
                {
                    request.UpdateRequestObjects.Add(policies.ToUpdateRequestObject());
                }
            }
        }
    }
}
