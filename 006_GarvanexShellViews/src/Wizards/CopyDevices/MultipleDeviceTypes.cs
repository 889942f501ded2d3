using System;

namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// The grids of the multiple-devices dialog.
    /// </summary>
    public enum MultipleDeviceGridViewType
    {
        Device,
        Channel,
    }

    /// <summary>
    /// The pages of the multiple-devices dialog.
    /// </summary>
    public enum MultipleDeviceViewType
    {
        /// <summary>
        /// No page is shown yet: the first page the view selects counts as a change.
        /// </summary>
        None = -1,
        AddDevices,
        DeviceParameters,
        ChannelSettings,
    }

    /// <summary>
    /// The groups of the dialog's page list.
    /// </summary>
    public enum MultipleDevicesPageGroupType
    {
        Default,
    }

    /// <summary>
    /// The dialog shows another page or grid; the view hands back the view model of what it shows.
    /// </summary>
    public class ViewChangedEventArgs<T> : EventArgs
    {
        public ViewChangedEventArgs(T viewType)
        {
            ViewType = viewType;
        }

        public T ViewType { get; }

        public object ViewModel { get; set; }
    }
}
