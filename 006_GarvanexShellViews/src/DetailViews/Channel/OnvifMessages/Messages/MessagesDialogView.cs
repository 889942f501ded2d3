/*
 * Shows the notification messages in a list, with a row of action buttons above it, inside the OK
 * and Cancel dialog frame. The list is bound directly to the shared messages table, and selecting
 * a row makes that message current. Each action's button follows the action's CanExecute state.
 */
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
    /// <summary>
    /// Lists the notification messages as XML; the selected one is the current message. The
    /// actions of the view model are buttons above the list.
    /// </summary>
    public class MessagesDialogView : DialogViewBase
    {
        private readonly ListBox _messages;
        private readonly FlowLayoutPanel _actions;

        public MessagesDialogView()
        {
            _messages = new ListBox { Name = "_messages", Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };
            _actions = new FlowLayoutPanel { Name = "_actions", Dock = DockStyle.Top, AutoSize = true };
            Controls.Add(_messages);
            Controls.Add(_actions);
            // Docking runs in reverse z-order, so bringing the fill list to the front makes it
            // dock last and take only the space the top and bottom panels leave.
            _messages.BringToFront();
        }

        protected override void BindViewModel()
        {
            // Throws if the view model is not a MessagesDialogViewModel.
            var viewModel = (MessagesDialogViewModel)ViewModel;
            var table = viewModel.MessagesContext.MessagesTable;
            // The list uses the table's item list itself as its source, not a copy.
            _messages.DataSource = table.Items;
            _messages.SelectedItem = table.Current;
            _messages.SelectedIndexChanged += (sender, e) => table.Current = _messages.SelectedItem as MessageListItem;
            foreach (var action in viewModel.GetUserActions())
            {
                var button = new Button { Text = action.Text, AutoSize = true, Enabled = action.CanExecute(action.Parameter) };
                // A click runs the action with its parameter, and the button is already disabled
                // whenever CanExecute is false.
                button.Click += (sender, e) => action.Execute(action.Parameter);
                action.CanExecuteChanged += (sender, e) => button.Enabled = action.CanExecute(action.Parameter);
                _actions.Controls.Add(button);
            }

            base.BindViewModel();
        }
    }
}
