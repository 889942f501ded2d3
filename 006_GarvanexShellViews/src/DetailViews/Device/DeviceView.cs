using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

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
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.Device),
                Activator = () => new ViewWrapper
                {
                    View = new DeviceDetailView { ViewModel = new DeviceDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewModel = new DeviceViewModel();
        }
    }
}
