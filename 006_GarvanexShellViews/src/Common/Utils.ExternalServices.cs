using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the given external service groups, starting at the given one.
        /// Returns true and the picked group when the user accepts a choice.
        /// </summary>
        public static bool SelectExternalServiceGroup(ref IResource group, IList<IResource> groups)
        {
            var id = group?.Id ?? 0;
            if (!SelectResource(ref id, groups))
            {
                return false;
            }

            foreach (var candidate in groups)
            {
                if (candidate.Id == id)
                {
                    group = candidate;
                    return true;
                }
            }

            return false;
        }
    }
}
