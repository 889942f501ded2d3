/*
 * Shows saved connections in a grid, one row per ConnectionGridItem with its type, server and
 * user, from which a single row can be selected. The constructor defines the columns.
 * BindViewModel fills a panel in the grid header with one button per view-model action, followed
 * by Edit and Delete, each wired through a command binding. UnbindViewModel clears those bindings
 * and disposes the panel, so every binding builds a fresh panel.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The table of saved connections in which the login picks one; its header offers the view
    /// model's create actions and its edit and delete commands.
    /// </summary>
    public class ConnectionsView : GridSelectorViewBase
    {
        private FlowLayoutPanel _buttonPanel;

        public ConnectionsView()
        {
            ViewModelType = typeof(ConnectionsViewModel);
            GridViewBinder
                .AddColumn(c => c.NewColumn<ConnectionGridItem, string>(GridColumnType.Text, Resources.ConnectionsView_Type_Caption, 120, x => x.TypeText))
                .AddColumn(c => c.NewColumn<ConnectionGridItem, string>(GridColumnType.Text, Resources.LoginView1_Server_Caption, 200, x => x.Server))
                .AddColumn(c => c.NewColumn<ConnectionGridItem, string>(GridColumnType.Text, Resources.LoginView1_User_Caption, 120, x => x.User));
            _gridView.SingleSelect();
            _header.IsButtonPanelVisible = true;
            Size = new System.Drawing.Size(520, 320);
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            var model = (ConnectionsViewModel)ViewModel;
            // A new panel is created on every binding; disposing it in UnbindViewModel also
            // removes it and its buttons from the header.
            _buttonPanel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            foreach (var action in model.Actions)
            {
                AddButton(action.Text, action);
            }
            // Edit and Delete always come after the view model's own actions.
            AddButton(Resources.TableViewModel_EditAction_Text, model.EditCommand);
            AddButton(Resources.TableViewModel_DeleteAction_Text, model.DeleteCommand);
            _header.ControlPanel.Controls.Add(_buttonPanel);
        }

        protected override void UnbindViewModel()
        {
            // Bindings are cleared before the buttons they point at are disposed, and before the
            // base class unbinds.
            ControlBindings.Clear();
            _buttonPanel.Dispose();
            _buttonPanel = null;
            base.UnbindViewModel();
        }

        /// <summary>
        /// Requires _buttonPanel to exist, so it is called only from BindViewModel after the panel
        /// is created.
        /// </summary>
        private void AddButton(string text, Infrastructure.Bindings.Commands.ICommand command)
        {
            var button = new GarvanexSimpleButton { Text = text, AutoSize = true };
            _buttonPanel.Controls.Add(button);
            ControlBindings.AddCommandBinding(button, command);
        }
    }
}
