/*
 * Dialog model for bulk-editing devices. It sets the localized caption and creates a
 * DeviceViewModel as its multi-page content, exposed typed through DeviceViewModel, and shows the
 * devices icon.
 */
using Garvanex.Shell.Properties;
using System.Drawing;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
    public class DevicesDialogViewModel : MultiPageDialogViewModel
	{
        public DevicesDialogViewModel()
		{
            Caption = Resources.BulkEdit;

            MultiPageViewModel = new DeviceViewModel();
		}


		public DeviceViewModel DeviceViewModel => (DeviceViewModel)MultiPageViewModel;
		public override Bitmap IconBitmap => Images.icon_16_devices;

    }
}
