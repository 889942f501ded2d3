using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick an external database of the kind (see <see cref="SelectResource{T}"/>).
        /// </summary>
        public static bool SelectExternalDatabase(ref int databaseId, ExternalDatabase.ExternalDatabaseType databaseType, bool allowNone, ResourceContext context, bool allowCreate)
        {
            // Every external database is a video-analytics history database, the one kind there
            // is, so the kind filters none out.
            return SelectResource<ExternalDatabase>(ref databaseId, allowNone, context, allowCreate, Resources.Utils_SelectExternalDatabase_New);
        }

        /// <summary>
        /// Lets the user pick one of the central server's OAuth 2 identity providers, or create
        /// one (see <see cref="SelectResource{T}"/>).
        /// </summary>
        public static bool SelectAuthProvider(ref int providerId, ResourceContext context, bool allowCreate)
        {
            return SelectResource<OAuth2AuthProvider>(ref providerId, false, context, allowCreate, Resources.Utils_SelectAuthProvider_New);
        }

        /// <summary>
        /// Lets the user pick a cached object of type T by title: "none" (id 0) is offered when
        /// allowNone is set, and a last entry that creates a new object in the given context when
        /// allowCreate is set and the type's editor is in the build. Returns true and the picked
        /// (or created) id when the user accepts a choice.
        /// </summary>
        private static bool SelectResource<T>(ref int id, bool allowNone, ResourceContext context, bool allowCreate, string newText) where T : class, IResource
        {
            return SelectResource<T>(ref id, Globals.CurrentSession.DataReader.GetCache<T>(DatabaseType.Configuration).Values, allowNone, context, allowCreate, newText);
        }

        /// <summary>
        /// Lets the user pick one of the resources of type T given, as <see cref="SelectResource{T}(ref int, bool, ResourceContext, bool, string)"/> does.
        /// </summary>
        private static bool SelectResource<T>(ref int id, System.Collections.Generic.IEnumerable<IResource> resources, bool allowNone, ResourceContext context, bool allowCreate, string newText) where T : class, IResource
        {
            var items = GetResourceItems(resources, allowNone);
            var create = new ResourceItem(-1, newText);
            if (allowCreate && HasEditor(CSObject.GetObjectType(typeof(T))))
            {
                items.Add(create);
            }

            var picked = id;
            if (!ShowPicker(ref picked, items))
            {
                return false;
            }

            if (picked != create.Id)
            {
                id = picked;
                return true;
            }

            var result = CreateResource<T>(context);
            if (result == null || !result.IsApplied)
            {
                return false;
            }

            id = result.Id;
            return true;
        }
    }
}
