using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of an external service event: the id and title of the service's event.
    /// </summary>
    [Serializable]
    public class ExternalServiceEventData
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }

    /// <summary>
    /// The settings of an external service action: the service's action (id and title) and the
    /// text sent with it.
    /// </summary>
    [Serializable]
    public class ExternalServiceActionData
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Data { get; set; }
    }

    /// <summary>
    /// Reads the external service settings from an event's or action's parameter blob.
    /// </summary>
    public static class ExternalServiceParameterHelper
    {
        public static ExternalServiceEventData DecodeAsExternalServiceEventData(this Event ev)
        {
            return ParameterHelper.Decode<ExternalServiceEventData>(ev);
        }

        public static ExternalServiceActionData DecodeAsExternalServiceActionData(this Action action)
        {
            return ParameterHelper.Decode<ExternalServiceActionData>(action);
        }
    }
}
