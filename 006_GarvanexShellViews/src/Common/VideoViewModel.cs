using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// The video of a channel shown in a dialog.
    /// </summary>
    public class VideoViewModel : ChangeableViewModel
    {
        public VideoViewModel(DeviceChannel channel)
        {
            Channel = channel;
        }

        public DeviceChannel Channel { get; }
    }
}
