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
        /// <summary>
        /// The messages with the handlers' actions on the chosen one.
        /// </summary>
        public MessagesDialogViewModel(MessageHandlersViewModel messageHandlers)
            : this(messageHandlers.MessagesContext)
        {
            UserActions = messageHandlers.GetMessageUserActions();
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

        public List<UserAction> UserActions { get; } = new List<UserAction>();
    }
}
