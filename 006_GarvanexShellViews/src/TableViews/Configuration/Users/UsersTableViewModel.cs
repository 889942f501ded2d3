/*
 * Fills the users table with users, user groups and LDAP user groups read from the server, each
 * wrapped in its own row, and adds the standard create, edit and delete actions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews.Configuration.Users
{
    /// <summary>
    /// The users table: the server's users, user groups and LDAP user groups in one table, which
    /// creates, edits and deletes them through their editors.
    /// </summary>
    public class UsersTableViewModel : ConfigurationResourceTableViewModel<UsersTableItem>
    {
        public UsersTableViewModel() : base(mergeGroups: true)
        {
            // One create action is added for each of the three object types.
            AddDefaultCreateUserActions(CSObjectTypes.User, CSObjectTypes.UserGroup, CSObjectTypes.UserGroupLdap);
            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.User, CSObjectTypes.UserGroup, CSObjectTypes.UserGroupLdap }, cancellationToken);
            // A null entity set is passed on as a null response, so no rows are built.
            if (entitySet == null)
            {
                return null;
            }

            // The three kinds are concatenated into one list: users first, then groups, then LDAP
            // groups.
            var items = entitySet.GetReadOnlyEntityMap<User>().Values.Select(x => new UsersTableItem(x)).ToList();
            items.AddRange(entitySet.GetReadOnlyEntityMap<UserGroup>().Values.Select(x => new UsersTableItem(x)));
            items.AddRange(entitySet.GetReadOnlyEntityMap<UserGroupLdap>().Values.Select(x => new UsersTableItem(x)));
            return new GetDataResponse(items);
        }
    }
}
