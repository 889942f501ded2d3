/*
 * Loads a channel's ONVIF message handlers from the JSON in DeviceChannel.MessageHandlers into a
 * list of items, and writes the list back as JSON on save. The handler list and its messages
 * context are created once and registered as a sub-model, so edits to the list mark the page
 * changed. Load replaces the whole list and resets change tracking afterwards, so a freshly loaded
 * page counts as unchanged.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The events page of a channel: the ONVIF message handlers that turn the device's
    /// notification messages into the channel's events.
    /// </summary>
    public class EventsDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public EventsDetailViewModel()
        {
            // One messages context is shared by the handler list, and Load sets its channel.
            MessageHandlersViewModel = new MessageHandlersViewModel(new MessagesContextViewModel());
            // The page counts as changed while its list of handlers does.
            RegisterSubModel(nameof(MessageHandlersViewModel), MessageHandlersViewModel);
            RegisterGetIsChangedDelegate(() => MessageHandlersViewModel.IsChanged, nameof(MessageHandlersViewModel));
        }

        public MessageHandlersViewModel MessageHandlersViewModel { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var channel = (DeviceChannel)resource;
            MessageHandlersViewModel.MessagesContext.Channel = channel;
            // Cleared first so a reload replaces the list instead of appending to it.
            var items = MessageHandlersViewModel.MessageHandlerListItemsTable.Items;
            items.Clear();
            List<MessageHandler> handlers;
            // JSON that fails to parse, or that parses to null, leaves the list empty instead of
            // throwing.
            if (JsonHelper.TryDeserialize(channel.MessageHandlers, out handlers) && handlers != null)
            {
                foreach (var handler in handlers)
                {
                    items.Add(new MessageHandlerListItem { MessageHandler = handler });
                }
            }

            // The sub-model is reset before the page so that both report no changes once loading
            // ends.
            MessageHandlersViewModel.ResetChanges();
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;
            // Items are saved in list order, and an empty list is serialized as an empty list
            // rather than skipped.
            var handlers = new List<MessageHandler>();
            foreach (var item in MessageHandlersViewModel.MessageHandlerListItemsTable.Items)
            {
                handlers.Add(item.MessageHandler);
            }

            channel.MessageHandlers = JsonHelper.Serialize(handlers);
        }
    }
}
