using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.ChannelSettings
{
    /// <summary>
    /// The channel settings page: the channels grid beside it lists the channels the new devices get.
    /// </summary>
    public class ChannelsView : GarvanexXtraView
    {
        public ChannelsView(ChannelsViewModel viewModel)
        {
            Name = "ChannelsView";
            Controls.Add(new Label { Name = "_hint", Dock = DockStyle.Fill, Text = "The channels of the devices; a copy's channels take the settings of the channels they are copied from." });
            ViewModel = viewModel;
        }
    }

    /// <summary>
    /// The page that shows the channels grid.
    /// </summary>
    public class ChannelsViewModel : MultipleDevicesPageViewModel
    {
        public ChannelsViewModel(MultipleDeviceViewModel parent)
        {
        }

        public override MultipleDeviceGridViewType MultipleDeviceGridViewType => MultipleDeviceGridViewType.Channel;
    }
}
