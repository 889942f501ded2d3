using CentralServer;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    /// <summary>
    /// The table of the directory's groups in which the LDAP user group's page picks one.
    /// </summary>
    public class ExternalUserGroupGridSelectorView : GridSelectorViewBase
    {
        public ExternalUserGroupGridSelectorView()
        {
            ViewModelType = typeof(ExternalUserGroupGridSelectorViewModel);
            GridViewBinder
                .AddColumn(c => c.NewColumn<ExternalUserGroup, string>(GridColumnType.Text, Resources.ExternalUserGroupGridSelectorView_FullName_Caption, 300, x => x.FullName));
            _gridView.SingleSelect();
        }
    }
}
