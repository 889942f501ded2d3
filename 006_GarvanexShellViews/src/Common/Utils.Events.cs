using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick the resource that raises an event of the type, starting at the given
        /// one; "none" is offered unless the source is required. Returns true and the picked
        /// resource (null for none) when the user accepts a choice.
        /// </summary>
        public static bool SelectEventSource(ref IResource source, EventTypes eventType, UseOption sourceUse)
        {
            if (sourceUse == UseOption.Never)
            {
                return false;
            }

            var resources = Globals.CurrentSession.DataReader.GetCache<Resource>().Values
                .Where(x => x.Type != ResourceType.Event)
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
