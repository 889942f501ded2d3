using Garvanex.Infrastructure.Serialization;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// Reads and writes the export file of message handlers (JSON).
    /// </summary>
    public static class Helpers
    {
        public static string SerializeConfigurationExport(UserDefinedEventsConfigurationExport export)
        {
            return JsonHelper.Serialize(export);
        }

        /// <summary>
        /// False when the text is not an export file.
        /// </summary>
        public static bool TryDeserializeConfigurationExport(string text, out UserDefinedEventsConfigurationExport export)
        {
            return JsonHelper.TryDeserialize(text, out export) && export != null;
        }
    }
}
