/*
 * Edits a web-page channel's two settings, certificate-error handling and the auto-refresh
 * interval. Load copies them from a DeviceChannel and resets change tracking; Save writes them
 * back unchanged.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The web-page page of a channel that shows a web page: whether certificate errors are
    /// ignored and how often the page reloads (0 never).
    /// </summary>
    public class WebPageDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private bool _ignoreCertificateErrors;
        /// <summary>
        /// 0 means the page never reloads, so 0 is allowed and only negatives fail.
        /// </summary>
        private int _autoRefreshInterval;

        public WebPageDetailViewModel()
        {
            // No upper bound is set, and the unit is passed through to the channel without
            // conversion.
            AddValidationRule(() => AutoRefreshInterval, () => this, x => x.AutoRefreshInterval >= 0,
                x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IgnoreCertificateErrors
        {
            get { return _ignoreCertificateErrors; }
            set { SetField2(ref _ignoreCertificateErrors, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int AutoRefreshInterval
        {
            get { return _autoRefreshInterval; }
            set { SetField2(ref _autoRefreshInterval, value); }
        }

        /// <summary>
        /// The cast throws for anything other than a DeviceChannel.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            var channel = (DeviceChannel)resource;
            IgnoreCertificateErrors = channel.WebPageIgnoreCertificateErrors;
            AutoRefreshInterval = channel.WebPageAutoRefreshInterval;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;
            channel.WebPageIgnoreCertificateErrors = IgnoreCertificateErrors;
            // Saved even when it is 0, which turns reloading off.
            channel.WebPageAutoRefreshInterval = AutoRefreshInterval;
        }
    }
}
