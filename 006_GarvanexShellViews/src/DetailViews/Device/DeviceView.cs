namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The device editor: the device's details page; its network, channels, ONVIF and plug-in
    /// pages and the pages every resource shares come from the frame.
    /// </summary>
    public class DeviceView : CsObjectView
    {
        public DeviceView()
        {
            AddDetailsPage(ImageType.Device, () => new DeviceDetailView { ViewModel = new DeviceDetailViewModel() });
            ViewModel = new DeviceViewModel();
        }
    }
}
