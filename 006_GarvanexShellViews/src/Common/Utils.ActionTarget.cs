using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick the target of an action of the given type among the cached
        /// resources whose type the session's action type map allows for it; "none" is offered
        /// unless the target is required. Returns true and the picked target (null for none)
        /// when the user accepts a choice.
        /// </summary>
        public static bool SelectActionTarget(ref IResource target, ActionTypes actionType, UseOption targetUse)
        {
            return SelectActionTarget(ref target, actionType, targetUse, Globals.CurrentSession.DataReader.GetCache<Resource>().Values);
        }

        /// <summary>
        /// As <see cref="SelectActionTarget(ref IResource, ActionTypes, UseOption)"/>, offering the
        /// resources of the context's data set instead of the cache.
        /// </summary>
        public static bool SelectActionTarget2(ref IResource target, ActionTypes actionType, UseOption targetUse, ResourceContext context)
        {
            return SelectActionTarget(ref target, actionType, targetUse, context.DataSet.Items.OfType<IResource>());
        }

        /// <summary>
        /// Lets the user pick the map a highlight-on-map action shows: one of the maps, or the
        /// given "all maps" entry. Returns true and the picked map when the user accepts a choice.
        /// </summary>
        public static bool SelectMapForHighlighOnMapAction(ref IResource map, IResource allMaps)
        {
            var maps = new[] { allMaps }.Concat(Globals.CurrentSession.DataReader.GetCache<Map>().Values.OrderBy(x => x.Title)).ToList();
            var id = map?.Id ?? 0;
            if (!SelectResource(ref id, maps))
            {
                return false;
            }

            map = maps.First(x => x.Id == id);
            return true;
        }

        private static bool SelectActionTarget(ref IResource target, ActionTypes actionType, UseOption targetUse, IEnumerable<IResource> resources)
        {
            var types = Globals.CurrentSession.ActionTypeMap.GetValueOrDefault(actionType);
            return SelectResource(ref target, resources.Where(x => types != null && types.Contains(x.Type)), targetUse != UseOption.Required);
        }
    }
}
