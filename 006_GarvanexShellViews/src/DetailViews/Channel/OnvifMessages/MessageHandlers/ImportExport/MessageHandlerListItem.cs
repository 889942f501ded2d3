using System.Collections.Generic;
using System.Windows.Forms;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport
{
    /// <summary>
    /// A handler offered for import or export; only checked ones are taken.
    /// </summary>
    public class MessageHandlerListItem
    {
        public MessageHandler MessageHandler { get; set; }

        public CheckState CheckState { get; set; }

        public override string ToString()
        {
            return MessageHandler?.Name;
        }
    }

    /// <summary>
    /// The file of exported message handlers.
    /// </summary>
    public class UserDefinedEventsConfigurationExport
    {
        public List<MessageHandler> MessageHandlers { get; set; }
    }
}
