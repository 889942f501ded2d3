using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.AddDevices
{
    /// <summary>
    /// The first page of the copy dialog: the devices grid beside it makes the copies.
    /// </summary>
    public class AddDevicesView : GarvanexXtraView
    {
        public AddDevicesView(AddDevicesViewModel viewModel)
        {
            Name = "AddDevicesView";
            Controls.Add(new Label { Name = "_hint", Dock = DockStyle.Fill, Text = "Choose a device in the grid and add copies of it; each copy takes its address, port, credentials and channels." });
            ViewModel = viewModel;
        }
    }

    /// <summary>
    /// The page that adds devices: it works on the devices grid.
    /// </summary>
    public class AddDevicesViewModel : MultipleDevicesPageViewModel
    {
        public AddDevicesViewModel(MultipleDeviceViewModel parent)
        {
            IsDefault = true;
        }

        public override MultipleDeviceGridViewType MultipleDeviceGridViewType => MultipleDeviceGridViewType.Device;
    }
}
