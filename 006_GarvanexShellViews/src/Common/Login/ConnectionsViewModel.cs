/*
 * Keeps a selectable list of connection entries for a login grid. The constructor registers two
 * create actions, one for direct and one for cloud connections, and wires delete and edit commands
 * that depend on a current row. Each create handler runs a modal dialog around a fresh connection
 * view model. Only when that dialog returns true does it wrap the view model's ConnectionData in a
 * new grid item, append it to Items and make it Current. Edit picks the matching dialog by the
 * current item's connection type and then raises a property change on that item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Common.Login
{
    public class ConnectionsViewModel : GridSelectorViewModelBase<ConnectionGridItem>
    {
        /// <summary>
        /// Backing store for KeepCurrentUser; nothing else in this class reads or writes it.
        /// </summary>
        private bool _keepCurrentUser;

        public ConnectionsViewModel(BindingList<ConnectionGridItem> connections)
            : base(connections)
        {
            // Both create actions use ActionType Create and differ by Tag, which carries their
            // ConnectionType, and by their text.
            Actions.Add(new UserAction(ExecuteCreateDirectConnectionCommand)
            {
                ActionType = UserActionType.Create,
                Tag = ConnectionType.Default,
                Text = Resources.ConnectionsViewModel_Connection
            });

            Actions.Add(new UserAction(ExecuteCreateCloudConnectionCommand)
            {
                ActionType = UserActionType.Create,
                Tag = ConnectionType.Cloud,
                Text = Resources.ConnectionsViewModel_Cloud_connection
            });

            // Delete and Edit share one enabling rule: each reports it can run only while Current
            // is not null.
            this.SetCommand(x => x.DeleteCommand, new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand));

            this.SetCommand(x => x.EditCommand, new HardCommand(ExecuteEditCommand, CanExecuteEditCommand));
        }

        [NotifyPropertyChanged(false)]
        public bool KeepCurrentUser
        {
            get => _keepCurrentUser;
            set => SetField2(ref _keepCurrentUser, value);
        }

        private bool CanExecuteDeleteCommand()
        {
            return Current != null;
        }

        private bool CanExecuteEditCommand()
        {
            return Current != null;
        }

        private async void ExecuteCreateCloudConnectionCommand()
        {
            var viewModel = new CloudConnectionViewModel();

            var view = new ViewWrapper
            {
                View = new CloudConnectionView { ViewModel = viewModel },
                ViewHeaderControlMode = Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Restore,
                Caption = Resources.Utils_GetLoginData_Caption
            };

            // The cloud server is chosen before the dialog opens; if that step returns false, the
            // prepared view is dropped and nothing is added.
            if (!await viewModel.SelectCloudServerAsync())
            {
                return;
            }

            // Any result other than true, whether false or no result, is treated as cancel.
            if (DialogUtils.ShowDialogView(view) != true)
            {
                return;
            }

            var connection = new ConnectionGridItem(viewModel.ConnectionData);

            // The item is added before it is made Current, so Current always points at an entry
            // already in Items.
            Items.Add(connection);
            Current = connection;
        }

        private void ExecuteCreateDirectConnectionCommand()
        {
            var viewModel = new DirectConnectionViewModel();

            if (DialogUtils.ShowDialogView(new ViewWrapper
            {
                View = new DirectConnectionView { ViewModel = viewModel },
                ViewHeaderControlMode = Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Restore,
                Caption = Resources.Utils_GetLoginData_Caption
            }) != true)
            {
                return;
            }

            var connection = new ConnectionGridItem(viewModel.ConnectionData);

            Items.Add(connection);
            Current = connection;
        }

        private void ExecuteDeleteCommand()
        {
            // Removes whichever item is current when the command runs; the enabling rule keeps
            // this to cases where a row is selected.
            Items.Remove(Current);
        }

        private void ExecuteEditCommand()
        {
            // The stored connection type picks the dialog; a type other than Default or Cloud
            // throws ArgumentOutOfRangeException.
            switch (Current.ConnectionData.ConnectionType)
            {
                case ConnectionType.Default:
                {
                    // The dialog gets the current item's own ConnectionData rather than a new
                    // object, so it opens with this row's data.
                    var viewModel = new DirectConnectionViewModel
                    {
                        ConnectionData = Current.ConnectionData
                    };

                    DialogUtils.ShowDialogView(new ViewWrapper
                    {
                        View = new DirectConnectionView { ViewModel = viewModel },
                        ViewHeaderControlMode = Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Restore,
                        Caption = Resources.Utils_GetLoginData_Caption
                    });

                    // The dialog result is not checked, so bindings on the item are notified
                    // whether the user accepted or cancelled.
                    Current.RaisePropertyChanged();

                    break;
                }
                case ConnectionType.Cloud:
                {
                    var viewModel = new CloudConnectionViewModel
                    {
                        ConnectionData = Current.ConnectionData
                    };

                    DialogUtils.ShowDialogView(new ViewWrapper
                    {
                        View = new CloudConnectionView { ViewModel = viewModel },
                        ViewHeaderControlMode = Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Restore,
                        Caption = Resources.Utils_GetLoginData_Caption
                    });

                    // Same unconditional notification as in the Default branch.
                    Current.RaisePropertyChanged();
                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
