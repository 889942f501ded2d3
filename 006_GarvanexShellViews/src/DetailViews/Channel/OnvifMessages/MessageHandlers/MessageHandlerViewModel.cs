using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages;
using Garvanex.Views;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// The content of the dialog that edits one message handler, with the messages it is made
    /// from. Its title is the handler's name. A handler that makes events from messages has the
    /// event page; the others have the variable page. Every handler has the mapping page of its
    /// conditions.
    /// </summary>
    public class MessageHandlerViewModel : MultiPageViewModel
    {
        public MessageHandlerViewModel(MessageHandler item, MessagesContextViewModel messagesContext)
        {
            Item = item;
            MessagesContext = messagesContext;
            if (item.Type == MessageHandlerType.AnalyticsModule || item.Type == MessageHandlerType.Action)
            {
                Pages.Add(new EventDetailPageViewModel(this));
            }
            else
            {
                Pages.Add(new VariableDetailPageViewModel(this));
            }

            // Every handler picks its messages by its conditions, which the mapping page edits.
            Pages.Add(new MappingPageViewModel(this));
        }

        public MessageHandler Item { get; }

        public MessagesContextViewModel MessagesContext { get; }

        public string Title { get; private set; }

        /// <summary>
        /// Loads the pages and takes the handler's values as the unchanged state.
        /// </summary>
        public override void Load()
        {
            Title = Item.Name;
            base.Load();
            ResetChanges();
            UpdateState();
        }
    }
}
