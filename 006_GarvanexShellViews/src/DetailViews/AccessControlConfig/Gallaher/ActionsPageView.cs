using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    /// <summary>
    /// The page of a Gallagher system's actions: one row per action, by title.
    /// </summary>
    public class ActionsPageView : GarvanexXtraView
    {
        private readonly ActionsTableView _table;

        public ActionsPageView()
        {
            _table = new ActionsTableView { Name = "_table", Dock = DockStyle.Fill };
            Controls.Add(_table);
        }

        protected override void BindViewModel()
        {
            _table.ViewModel = ((ActionsPageViewModel)ViewModel).Actions;
            base.BindViewModel();
        }

        protected override void UnbindViewModel()
        {
            base.UnbindViewModel();
            _table.ViewModel = null;
        }

        private sealed class ActionsTableView : TableView
        {
            public ActionsTableView()
            {
                GridViewBinder.AddColumn(c => c.NewColumn<Action, string>(Resources.TitleColumn_Caption, 200, x => x.Title));
                _gridView.SingleSelect().Readonly();
            }
        }
    }
}
