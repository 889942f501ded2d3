using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages;
using Garvanex.Views;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// The content of the dialog that edits one message handler, with the messages it is made
    /// from. Its title is the handler's name.
    /// </summary>
    public class MessageHandlerViewModel : MultiPageViewModel
    {
        public MessageHandlerViewModel(MessageHandler item, MessagesContextViewModel messagesContext)
        {
            Item = item;
            MessagesContext = messagesContext;
        }

        public MessageHandler Item { get; }

        public MessagesContextViewModel MessagesContext { get; }

        public string Title { get; private set; }

        /// <summary>
        /// Takes the handler's values as the unchanged state.
        /// </summary>
        public override void Load()
        {
            Title = Item.Name;
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// The handler is edited in place, so there is nothing more to write.
        /// </summary>
        public override void Save()
        {
        }
    }
}
