/*
 * Lists every folder the view model offers, the selected ones and the available ones together,
 * sorted by full path and shown by that path, with a tick on those already selected. The path
 * comes from the read-only folder map in the session cache and is used both to sort the items and,
 * through the Format handler, to display them. Ticking or unticking a row passes the folder's id
 * to the view model's Select or Unselect.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders
{
    /// <summary>
    /// The folders by path, each checked when the edited user or group may access it.
    /// </summary>
    public class UserFoldersView : DetailPageView
    {
        private readonly CheckedListBox _folders = new CheckedListBox { Name = "_folders", Dock = DockStyle.Top, Height = 300, IntegralHeight = false, CheckOnClick = true, FormattingEnabled = true };

        public UserFoldersView()
        {
            Panel.Controls.Add(_folders);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var vm = (UserFoldersPageViewModel)ViewModel;
            var all = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<CentralServer.Folder>();
            _folders.Format += (s, a) => a.Value = FolderHelper.GetPath((CentralServer.Folder)a.ListItem, all);
            foreach (var folder in vm.SelectedItems.Concat(vm.AvailableItems).OrderBy(x => FolderHelper.GetPath((CentralServer.Folder)x, all)))
            {
                _folders.Items.Add(folder, vm.SelectedItems.Contains(folder));
            }

            // This handler is subscribed only after the list is filled, so the initial ticks never
            // reach it. ItemCheck fires before the state changes, which is why NewValue is read
            // rather than the item's current state.
            _folders.ItemCheck += (s, a) =>
            {
                // Every item is a folder from the view model, so the cast to IResource takes its
                // id.
                var id = ((IResource)_folders.Items[a.Index]).Id;
                if (a.NewValue == CheckState.Checked)
                {
                    vm.Select(id);
                }
                else
                {
                    vm.Unselect(id);
                }
            };
        }
    }
}
