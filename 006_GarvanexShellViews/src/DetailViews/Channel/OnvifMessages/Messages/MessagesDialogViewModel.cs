using System.Collections.Generic;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
    /// <summary>
    /// The dialog of the device's notification messages: the user picks one, and from the
    /// handlers' list may make a handler of it.
    /// </summary>
    public class MessagesDialogViewModel : DialogViewModel
    {
        private readonly MessageHandlersViewModel _messageHandlers;

        /// <summary>
        /// The messages with the handlers' actions on the chosen one.
        /// </summary>
        public MessagesDialogViewModel(MessageHandlersViewModel messageHandlers)
            : this(messageHandlers.MessagesContext)
        {
            _messageHandlers = messageHandlers;
        }

        /// <summary>
        /// The messages to choose one from.
        /// </summary>
        public MessagesDialogViewModel(MessagesContextViewModel messagesContext)
        {
            MessagesContext = messagesContext;
            Caption = "Notification messages";
        }

        public MessagesContextViewModel MessagesContext { get; }

        /// <summary>
        /// The actions on the chosen message; asked for when the dialog shows, since the handlers'
        /// list makes this dialog before its commands.
        /// </summary>
        public List<UserAction> GetUserActions()
        {
            return _messageHandlers?.GetMessageUserActions() ?? new List<UserAction>();
        }
    }
}
