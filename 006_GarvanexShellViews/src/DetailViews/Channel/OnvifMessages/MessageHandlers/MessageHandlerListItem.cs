using System.ComponentModel;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// A row of the channel's message handlers.
    /// </summary>
    public class MessageHandlerListItem : INotifyPropertyChanged
    {
        public MessageHandler MessageHandler { get; set; }

        public string Name => MessageHandler?.Name;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells the list that the row's handler changed, so it shows and counts it again.
        /// </summary>
        public void RaisePropertyChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
    }

    public class MessageHandlerListItemsTable : ItemsTable<MessageHandlerListItem>
    {
    }
}
