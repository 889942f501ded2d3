/*
 * Shows the channel-copy dialog's channels, each with its device, in a read-only grid where
 * several rows can be selected.
 */
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Grids
{
    /// <summary>
    /// The dialog's channels: each with its device.
    /// </summary>
    public class ChannelsGridView : TableView
    {
        public ChannelsGridView()
        {
            Name = "ChannelsGridView";
            ViewModelType = typeof(ChannelsGridViewModel);
            GridViewBinder.AddColumn(c => c.NewColumn<ChannelsGridItem, string>("Channel", 200, x => x.Title))
                          .AddColumn(c => c.NewColumn<ChannelsGridItem, string>("Device", 200, x => x.DeviceTitle));
            // Rows cannot be edited, but more than one can be selected at a time.
            _gridView.Readonly().MultiSelect();
        }
    }
}
