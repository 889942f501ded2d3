using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalUserGroups
{
    /// <summary>
    /// Renders the external user groups table view: the directory groups by full name.
    /// </summary>
    public class ExternalUserGroupsTableView : TableView<ExternalUserGroup, ExternalUserGroupsTableViewModel>
    {
        public ExternalUserGroupsTableView()
        {
            GridViewBinder
                .AddColumn(c => c.NewColumn<ExternalUserGroup, string>(GridColumnType.Text, Resources.ExternalUserGroupGridSelectorView_FullName_Caption, 300, x => x.FullName));
        }
    }
}
