using System.Linq;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector;
using Garvanex.Views;

namespace Garvanex.Shell.Views.TableViews.Configuration.Channels
{
    /// <summary>
    /// The channels table: the server's channels. The motion detector of several selected channels
    /// is set in one editor.
    /// </summary>
    public class ChannelsTableViewModel : ResourcesTableViewModel<CentralServer.DeviceChannel>
    {
        public ChannelsTableViewModel()
        {
            Actions.Add(new UserAction(ExecuteBulkMotionDetectorCommand, () => SelectedItems.Count > 1)
            {
                Text = Resources.BulkEdit,
                Image = Images.icon_16_channels
            });
        }

        /// <summary>
        /// Opens the motion detector editor over copies of the selected channels; what it applies
        /// (Apply, or OK with changes) is stored, and the rows are read again when it closes.
        /// </summary>
        private async void ExecuteBulkMotionDetectorCommand()
        {
            var channels = SelectedItems.Select(x => ((CentralServer.DeviceChannel)x.Resource).CloneEx()).ToList();
            var editor = new MotionDetectorEditorViewModel(channels);
            if (DialogUtils.ShowDialogView(new ViewWrapper { View = new MotionDetectorEditorView { ViewModel = editor }, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons })
                && editor.ApplyCommand.CanExecute(null))
            {
                editor.ApplyCommand.Execute(null);
            }
            await RefreshAsync();
        }
    }
}
