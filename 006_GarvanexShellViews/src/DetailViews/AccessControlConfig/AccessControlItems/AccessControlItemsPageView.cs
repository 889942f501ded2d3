using System.Windows.Forms;
using CentralServer.Data;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems
{
    /// <summary>
    /// The page of the system's items: one row per action its items accept.
    /// </summary>
    public class AccessControlItemsPageView : GarvanexXtraView
    {
        private readonly ItemsTableView _table;

        public AccessControlItemsPageView()
        {
            _table = new ItemsTableView { Name = "_table", Dock = DockStyle.Fill };
            Controls.Add(_table);
        }

        protected override void BindViewModel()
        {
            _table.ViewModel = ((AccessControlItemsPageViewModel)ViewModel).Items;
            base.BindViewModel();
        }

        protected override void UnbindViewModel()
        {
            base.UnbindViewModel();
            _table.ViewModel = null;
        }

        private sealed class ItemsTableView : TableView
        {
            public ItemsTableView()
            {
                GridViewBinder.AddColumn(c => c.NewColumn<SecurityAction, string>(Resources.TitleColumn_Caption, 200, x => x.Title));
                _gridView.SingleSelect().Readonly();
            }
        }
    }
}
