/*
 * Holds a network's title, local mask and public address for its details page. Load copies them
 * from a CentralServer.Network through the setters, then makes them the baseline. Save copies them
 * back onto the given network. Only the title is validated; the mask and address pass through as
 * text.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.ViewModels.DetailViewModels.Network
{
    /// <summary>
    /// The network's details page: its title, which must not be blank, its local mask and its
    /// public address.
    /// </summary>
    public class NetworkDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private string _localMask;
        private string _publicIp;

        public NetworkDetailViewModel()
        {
            // Title may not be null, empty or whitespace only.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat,
                              ValidationSeverity.Error);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string LocalMask
        {
            get { return _localMask; }
            set { SetField2(ref _localMask, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string PublicIp
        {
            get { return _publicIp; }
            set { SetField2(ref _publicIp, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var network = (CentralServer.Network)resource;
            Title = network.Title;
            LocalMask = network.LocalMask;
            PublicIp = network.PublicIp;
            // The loaded values are the baseline, not user edits.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // The explicit cast throws InvalidCastException for any other resource type; Save
            // copies the values without consulting validation itself.
            var network = (CentralServer.Network)resource;
            network.Title = Title;
            network.LocalMask = LocalMask;
            network.PublicIp = PublicIp;
        }
    }
}
