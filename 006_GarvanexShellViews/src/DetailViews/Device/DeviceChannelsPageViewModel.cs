namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The channels page of a device.
    /// </summary>
    public class DeviceChannelsPageViewModel : PlainPageViewModel
    {
    }
}
