using CentralServer;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the event schedules, or none (id 0), starting at the given
        /// one. Returns true and the picked id when the user accepts a choice.
        /// </summary>
        public static bool SelectEventSchedule(ref int scheduleId)
        {
            return SelectResource(ref scheduleId, Globals.CurrentSession.DataReader.GetCache<EventSchedule>().Values, true);
        }
    }
}
