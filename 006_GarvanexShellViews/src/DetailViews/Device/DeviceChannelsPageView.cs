using System;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The channels page of a device; it shows a <see cref="DeviceChannelsPageViewModel"/>: the
    /// channels by title, the chosen one opened by Edit or a double click.
    /// </summary>
    public class DeviceChannelsPageView : ResourceListPageViewBase
    {
        private readonly GarvanexSimpleButton _edit;

        public DeviceChannelsPageView()
        {
            _edit = AddCommandButton("_edit", Properties.Resources.TableViewModel_EditAction_Text);
        }

        protected override void OnLoad(EventArgs e)
        {
            var viewModel = (DeviceChannelsPageViewModel)ViewModel;
            // Joined first, so the row the list selects when it is filled is the current one.
            List.SelectedIndexChanged += (s, a) => viewModel.Current = List.SelectedItem as DeviceChannel;
            base.OnLoad(e);
            List.DoubleClick += (s, a) => viewModel.EditChannelCommand.Execute(null);
            ControlBindings.AddCommandBinding(_edit, viewModel.EditChannelCommand);
        }
    }
}
