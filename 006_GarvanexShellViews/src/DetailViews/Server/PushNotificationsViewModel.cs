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

        public void Load(ICSObject resource, ObjectResult response)
        {
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }
    }
}
