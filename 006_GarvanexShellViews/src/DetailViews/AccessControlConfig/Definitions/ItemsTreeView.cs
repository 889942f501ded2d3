using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;
using Quanelin.DomainResources.AccessControls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
    /// <summary>
    /// The entries of an access control system's definitions: one row each, by title. The focused row
    /// is the one the page edits.
    /// </summary>
    public class ItemsTreeView : TableView
    {
        public ItemsTreeView()
        {
            GridViewBinder.AddColumn(c => c.NewColumn<Item, string>(Resources.TitleColumn_Caption, 200, x => x.Title));
            _gridView.SingleSelect().Readonly();

            // Carries whether the system's current definitions are saved; its error shows on the
            // page while they are not.
            ItemsErrorHolder = new GarvanexCheckEdit { Name = "_itemsErrorHolder", Visible = false };
            Controls.Add(ItemsErrorHolder);
        }

        /// <summary>
        /// The hidden editor the page binds the saved state of the definitions to.
        /// </summary>
        public GarvanexCheckEdit ItemsErrorHolder { get; }
    }
}
