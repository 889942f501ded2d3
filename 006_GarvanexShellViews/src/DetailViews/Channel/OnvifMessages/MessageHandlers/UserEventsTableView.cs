/*
 * Shows the channel's message handlers as a list under a row of command buttons, and keeps the
 * list selection and the table's current item in step both ways. The buttons are created when the
 * view model binds: user actions first, then Edit, Delete, Messages, Import and Export. Each
 * button is enabled from its command's CanExecute and follows CanExecuteChanged. Search stores a
 * filter and rebuilds the list. A change to the items or to the current item also rebuilds it.
 * Unbinding detaches the table events.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// The channel's message handlers as a list under buttons for their commands. A search shows
    /// only the handlers whose names contain the text; the selected row is the current handler.
    /// </summary>
    public class UserEventsTableView : GarvanexXtraView, ISearchable
    {
        private readonly ListBox _list;
        private readonly FlowLayoutPanel _commands;
        /// <summary>
        /// Null or empty shows every handler.
        /// </summary>
        private string _criteria;

        public UserEventsTableView()
        {
            SuspendLayout();
            _list = new ListBox { Name = "_list", Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = nameof(MessageHandlerListItem.Name) };
            _commands = new FlowLayoutPanel { Name = "_commands", Dock = DockStyle.Top, AutoSize = true };
            Controls.Add(_list);
            Controls.Add(_commands);
            ResumeLayout(false);
        }

        /// <summary>
        /// Hides the base property with a typed one; the getter throws if the bound view model is
        /// not a MessageHandlersViewModel.
        /// </summary>
        public new MessageHandlersViewModel ViewModel
        {
            get { return (MessageHandlersViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Filtering happens in ShowItems, which does nothing until a view model is bound.
        /// </summary>
        public void Search(string criteria)
        {
            _criteria = criteria;
            ShowItems();
        }

        protected override void BindViewModel()
        {
            var viewModel = ViewModel;
            // User actions run with their own parameters, and the fixed commands run with null.
            foreach (var action in viewModel.GetUserActions())
            {
                AddButton(action.Text, action, action.Parameter);
            }

            AddButton("Edit", viewModel.EditMessageHandlerCommand, null);
            AddButton("Delete", viewModel.DeleteMessageHandlerCommand, null);
            AddButton("Messages", viewModel.ShowNotificationMessagesCommand, null);
            AddButton("Import", viewModel.ImportConfigurationCommand, null);
            AddButton("Export", viewModel.ExportConfigurationCommand, null);
            ShowItems();
            viewModel.MessageHandlerListItemsTable.Items.ListChanged += Items_ListChanged;
            viewModel.MessageHandlerListItemsTable.CurrentChanged += Table_CurrentChanged;
            _list.SelectedIndexChanged += List_SelectedIndexChanged;
            // Double-click runs Edit only when it can execute for a null parameter.
            _list.DoubleClick += (sender, e) => Run(viewModel.EditMessageHandlerCommand, null);
            base.BindViewModel();
        }

        protected override void UnbindViewModel()
        {
            var viewModel = ViewModel;
            viewModel.MessageHandlerListItemsTable.Items.ListChanged -= Items_ListChanged;
            viewModel.MessageHandlerListItemsTable.CurrentChanged -= Table_CurrentChanged;
            base.UnbindViewModel();
        }

        private void AddButton(string text, ICommand command, object parameter)
        {
            // The enabled state is read when the button is created and kept current through
            // CanExecuteChanged.
            var button = new Button { Text = text, AutoSize = true, Enabled = command.CanExecute(parameter) };
            button.Click += (sender, e) => Run(command, parameter);
            command.CanExecuteChanged += (sender, e) => button.Enabled = command.CanExecute(parameter);
            _commands.Controls.Add(button);
        }

        private static void Run(ICommand command, object parameter)
        {
            // Commands that cannot run are skipped silently.
            if (command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }

        /// <summary>
        /// Lists the handlers the search lets through and selects the current one.
        /// </summary>
        private void ShowItems()
        {
            if (ViewModel == null)
            {
                return;
            }

            var table = ViewModel.MessageHandlerListItemsTable;
            // Case-insensitive substring match in the current culture, with a null name counted as
            // empty. For example, "door" matches "Front Door", while an unnamed handler shows only
            // when the filter is empty.
            var shown = table.Items.Where(x => string.IsNullOrEmpty(_criteria) || (x.Name ?? string.Empty).IndexOf(_criteria, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
            // A new filtered list is built and assigned as the data source on every refresh.
            _list.DataSource = shown;
            _list.SelectedItem = table.Current;
            // No row stays selected when there is no current item or when the filter hides it.
            if (table.Current == null || !shown.Contains(table.Current))
            {
                _list.ClearSelected();
            }
        }

        private void Items_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            ShowItems();
        }

        private void Table_CurrentChanged(object sender, EventArgs e)
        {
            // Rebuilds only when the list disagrees with the table; the list's own selection
            // change sets Current, and this check keeps that from causing a second rebuild.
            if (!ReferenceEquals(_list.SelectedItem, ViewModel.MessageHandlerListItemsTable.Current))
            {
                ShowItems();
            }
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Anything that is not a handler item, including no selection, sets Current to null.
            ViewModel.MessageHandlerListItemsTable.Current = _list.SelectedItem as MessageHandlerListItem;
        }
    }
}
