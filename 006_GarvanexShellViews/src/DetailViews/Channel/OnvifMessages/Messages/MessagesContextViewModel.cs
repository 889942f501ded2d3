using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
    /// <summary>
    /// A row of the notification messages received from the channel's device.
    /// </summary>
    public class MessageListItem
    {
        public Message Message { get; set; }

        public override string ToString()
        {
            return Message?.Xml;
        }
    }

    public class MessagesTable : ItemsTable<MessageListItem>
    {
    }

    /// <summary>
    /// The notification messages of the channel's device that message handlers are made from,
    /// and the one the user chose.
    /// </summary>
    public class MessagesContextViewModel : CommandViewModel
    {
        public MessagesContextViewModel()
        {
            MessagesTable.CurrentChanged += (sender, e) => Update();
        }

        /// <summary>
        /// The channel whose device sends the messages.
        /// </summary>
        public DeviceChannel Channel { get; set; }

        public MessagesTable MessagesTable { get; } = new MessagesTable();

        /// <summary>
        /// The chosen message, or null.
        /// </summary>
        public Message Message => MessagesTable.Current?.Message;

        /// <summary>
        /// Marks that the messages are wanted. The device's messages reach the client through
        /// the server, which has no relay for them yet, so the table holds only the messages
        /// added to it.
        /// </summary>
        public void StartReceivingMessages()
        {
            // Nothing to start here: see above.
        }

        /// <summary>
        /// Lets the user choose one of the received messages; null when the user cancels or
        /// chooses none.
        /// </summary>
        public Message SelectNotificationMessage()
        {
            var viewModel = new MessagesDialogViewModel(this);
            return DialogUtils.ShowDialogView(new MessagesDialogView { ViewModel = viewModel }) ? Message : null;
        }
    }
}
