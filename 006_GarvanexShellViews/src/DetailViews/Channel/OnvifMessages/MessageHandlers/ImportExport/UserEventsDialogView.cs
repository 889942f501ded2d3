/*
 * Shows the dialog's message handlers as a checked list. BindViewModel fills the list with the
 * view model's items and their check states, then copies each later check change back to its item,
 * so the items carry the user's choice.
 */
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport
{
    /// <summary>
    /// Lists the handlers with a check each; a click on the check takes or leaves the handler.
    /// </summary>
    public class UserEventsDialogView : DialogViewBase
    {
        private readonly CheckedListBox _items;

        public UserEventsDialogView()
        {
            _items = new CheckedListBox { Name = "_items", Dock = DockStyle.Fill, IntegralHeight = false, CheckOnClick = true };
            Controls.Add(_items);
            _items.BringToFront();
        }

        protected override void BindViewModel()
        {
            var viewModel = (UserEventsDialogViewModel)ViewModel;
            foreach (var item in viewModel.ItemsTable.Items)
            {
                _items.Items.Add(item, item.CheckState);
            }

            // ItemCheck fires before the check changes, so the new state is read from e.NewValue.
            _items.ItemCheck += (sender, e) => ((MessageHandlerListItem)_items.Items[e.Index]).CheckState = e.NewValue;
            base.BindViewModel();
        }
    }
}
