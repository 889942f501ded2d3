using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport
{
    /// <summary>
    /// The dialog that picks the message handlers to import or export.
    /// </summary>
    public class UserEventsDialogViewModel : DialogViewModel
    {
        public UserEventsDialogViewModel()
        {
            Caption = "User-defined events";
        }

        public ItemsTable<MessageHandlerListItem> ItemsTable { get; } = new ItemsTable<MessageHandlerListItem>();
    }
}
