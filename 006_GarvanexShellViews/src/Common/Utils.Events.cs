using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// The kinds of resource that raise each event type (as its page names its source); a
        /// type not listed takes no source.
        /// </summary>
        private static readonly IDictionary<EventTypes, ResourceType[]> EventSources = new Dictionary<EventTypes, ResourceType[]>
        {
            { EventTypes.Schedule, new[] { ResourceType.Server } },
            { EventTypes.ExternalEvent, new[] { ResourceType.Server } },
            { EventTypes.DigitalInput, new[] { ResourceType.Channel } },
            { EventTypes.VcaEvent, new[] { ResourceType.Channel } },
            { EventTypes.BolidOrionCamera, new[] { ResourceType.Channel } },
            { EventTypes.DataSource, new[] { ResourceType.DataSource } },
            { EventTypes.ExternalServiceEvent, new[] { ResourceType.ExternalService } },
            { EventTypes.SmsMessageReceivedEvent, new[] { ResourceType.GsmModem } },
            { EventTypes.BolidOrion, new[] { ResourceType.BolidOrionConfig } },
            { EventTypes.GenericEvent11, new[] { ResourceType.VideoWall } },
            { EventTypes.MqttClientEvent, new[] { ResourceType.MqttClient } },
            { EventTypes.AccessControlSecurityZoneEvent, new[] { ResourceType.AccessControlZone } },
            { EventTypes.AccessControlSecurityPartitionEvent, new[] { ResourceType.AccessControlPartition } },
            { EventTypes.AccessControlSecurityOutputEvent, new[] { ResourceType.AccessControlOutput } },
            { EventTypes.VariableCondition, new[] { ResourceType.Variable } },
        };

        /// <summary>
        /// Lets the user pick the resource that raises an event of the type, among the resources
        /// of the kinds the type takes, starting at the given one; "none" is offered unless the
        /// source is required. Returns true and the picked resource (null for none) when the user
        /// accepts a choice.
        /// </summary>
        public static bool SelectEventSource(ref IResource source, EventTypes eventType, UseOption sourceUse)
        {
            if (sourceUse == UseOption.Never)
            {
                return false;
            }

            var types = EventSources.GetValueOrDefault(eventType) ?? new ResourceType[0];
            var resources = Globals.CurrentSession.DataReader.GetCache<Resource>().Values
                .Where(x => types.Contains(x.Type))
                .Cast<IResource>()
                .ToList();
            var id = source?.Id ?? 0;
            if (!SelectResource(ref id, resources, sourceUse != UseOption.Required))
            {
                return false;
            }

            source = resources.FirstOrDefault(x => x.Id == id);
            return true;
        }

        /// <summary>
        /// Lets the user pick one of the user calendars, or none (id 0), starting at the given one.
        /// </summary>
        public static bool SelectUserCalendar(ref int calendarId)
        {
            return SelectResource<UserCalendar>(ref calendarId, true);
        }
    }
}
