namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The channels page of a device; it shows a <see cref="DeviceChannelsPageViewModel"/>.
    /// </summary>
    public class DeviceChannelsPageView : DetailPageView
    {
    }
}
