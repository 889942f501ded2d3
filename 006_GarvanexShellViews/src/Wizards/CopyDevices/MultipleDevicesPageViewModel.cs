/*
 * Base for copy-devices page view models: each subclass names a grid view type and may set a flag
 * only subclasses can change.
 */
namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    public abstract class MultipleDevicesPageViewModel : AggregatedPropertyBaseViewModel
    {
        public abstract MultipleDeviceGridViewType MultipleDeviceGridViewType { get; }

        public bool IsDefault { get; protected set; }
    }
}
