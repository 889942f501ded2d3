using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel.Dialogs
{
    /// <summary>
    /// The ONVIF imaging settings of a channel (brightness, contrast, focus and the like): the
    /// camera's own, so the channel's server opens its window for them.
    /// </summary>
    public static class ImagingDialogView
    {
        /// <summary>
        /// Opens the imaging settings of the channel over the active window; a server that can't
        /// reach the camera throws its error.
        /// </summary>
        public static void ShowImagingProperties(DeviceChannel channel)
        {
            ServerHelpers.Execute(channel.ServerId, x => x.ShowChannelImagingProperties((int)DialogUtils.GetActiveFormHandle(), channel.Title, channel.Id));
        }
    }
}
