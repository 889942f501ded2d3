using System.Linq;
using System.Threading.Tasks;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.BulkEdit.Device;
using Garvanex.Shell.Views.Wizards.CopyDevices;

namespace Garvanex.Shell.Views.TableViews.Configuration.Devices
{
    /// <summary>
    /// The devices table: the server's devices. Several selected devices are edited together in
    /// the bulk-edit dialog; the current device is copied in the copy dialog.
    /// </summary>
    public class DevicesTableViewModel : ResourcesTableViewModel<CentralServer.Device>
    {
        public DevicesTableViewModel()
        {
            Actions.Add(new UserAction(ExecuteBulkEditCommand, () => SelectedItems.Count > 1)
            {
                Text = Resources.BulkEdit,
                Image = Images.icon_16_devices
            });
            Actions.Add(new UserAction(ExecuteCopyCommand, () => Current != null)
            {
                Text = Resources.DevicesTableViewModel_CopyAction_Text,
                Image = Images.icon_16_add
            });
        }

        /// <summary>
        /// Opens the copy dialog on the current device; the copies it stores are listed after.
        /// </summary>
        private async void ExecuteCopyCommand()
        {
            if (DialogUtils.ShowDialogView(new CopyMultipleDeviceView { ViewModel = new CopyMultipleDeviceViewModel(Current.Id) }).IsSuccess)
            {
                await RefreshAsync();
            }
        }

        /// <summary>
        /// Shows the selected devices' shared values in the bulk-edit dialog; what the user changed
        /// there is written to every one of them.
        /// </summary>
        private void ExecuteBulkEditCommand()
        {
            var devices = SelectedItems.Select(x => (CentralServer.Device)x.Resource).ToList();
            var dialog = new DevicesDialogViewModel();
            dialog.DeviceViewModel.Load(devices);
            if (DialogUtils.ShowDialogView(new DeviceView { ViewModel = dialog }).IsSuccess)
            {
                SaveBulkEdit(dialog.DeviceViewModel, devices);
            }
        }

        private async void SaveBulkEdit(DeviceViewModel content, System.Collections.Generic.IList<CentralServer.Device> devices)
        {
            var request = content.Apply(devices);
            if (request.UpdateRequestObjects.Count > 0)
            {
                var dataManager = Globals.CurrentSession.DataManager;
                await Task.Run(() => dataManager.Update(request));
            }

            await RefreshAsync();
        }
    }
}
