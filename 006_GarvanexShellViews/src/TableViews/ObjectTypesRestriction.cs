/*
 * Grants access only when every required object type is in Globals.AllowedObjectTypes, copying the
 * required types at construction so later changes to the caller's sequence have no effect.
 */
using Garvanex.Infrastructure.Bindings.Commands;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.TableViews
{
    public class ObjectTypesRestriction : IRestriction
    {
        private readonly IReadOnlyCollection<CentralServer.CSObjectTypes> _objectTypes;

        public ObjectTypesRestriction(IEnumerable<CentralServer.CSObjectTypes> requiredObjectTypes)
        {
            _objectTypes = new List<CentralServer.CSObjectTypes>(requiredObjectTypes).AsReadOnly();
        }

        /// <summary>
        /// The cast selects the enumerable constructor rather than this one.
        /// </summary>
        public ObjectTypesRestriction(params CentralServer.CSObjectTypes[] requiredObjectType)
            : this((IEnumerable<CentralServer.CSObjectTypes>)requiredObjectType)
        {
        }

        public bool CheckAccess()
        {
            if (_objectTypes != null)
            {
                // An empty list yields true, so access is granted.
                return _objectTypes.All(Globals.AllowedObjectTypes.Contains);
            }

            return true;
        }
    }
}
